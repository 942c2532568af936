/*
 * Provides the shared behaviour of feature forms built on baseCode: each instance holds at most
 * one current Command in m_command, plus an optional frame (m_FeatFrame) and child form, and turns
 * command and error callbacks into UI refreshes. Assigning m_command erases the old handler pool
 * and hooks the new command's trigger callback. That callback dispatches to TriggerUI,
 * ProcessManualTriggerEvent or UpdateValidAxes. CreateFormEvent attaches tree-view, machine and
 * error handlers; Destroy detaches the machine and error handlers, closes the command and tears
 * down the form. FormClosed hands control back to the parent form, and guide and title text reach
 * the host through the InvokingEventArgs delegates.
 */
using HelperLib.Constant;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteUI.Code.Measure;
using NCLiteUI.Forms.CustomControl;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Utilities.EventArgs;
using Utility.NC.Metrology;
using Utilities;

namespace NCLiteUI.Code
{
    public class baseFeature : baseCode
    {
        public CProgram m_program = null;
        /// <summary>
        /// Reads true only while the insert flag is set and the form is in create mode. The setter
        /// stores the flag alone, so setting it to true while editing still reads false.
        /// </summary>
        protected bool isInsertAllowed
        {
            get { return (m_Inserting && EditingStatus == FormStatus.eCreate); }
            set { m_Inserting = value; }
        }

        /// <summary>
        /// Same pattern as isInsertAllowed for the additional-probe flag: the stored flag is masked
        /// by EditingStatus == eCreate.
        /// </summary>
        public bool IsInsertAdditionalProbeAllowed
        {
            get { return (m_bInsertAdditionalProbe && EditingStatus == FormStatus.eCreate); }
            set { m_bInsertAdditionalProbe = value; }
        }

        /// <summary>
        /// Backing field for m_command. Code that writes _command directly skips the handler erase
        /// and rebuild done by the m_command setter.
        /// </summary>
        protected Command _command = null;
        public Command m_command
        {
            get { return _command; }
            set
            {
                // The old command's handlers are erased only when a command was set.
                // BuildCoreEventsPool then runs for any value and does nothing for null, so
                // assigning null just unhooks.
                if (_command != null)
                {
                    EraseCoreEventsPool();
                }

                _command = value;

                BuildCoreEventsPool();
            }
        }

        public Command m_preCommand = null;

        /// <summary>
        /// Getter with a side effect. If m_preCommand is no longer in the current program's command
        /// list, it is reset to null and false is returned; true only while it is still listed.
        /// </summary>
        public bool CanDelPrevCommand
        {
            get
            {
                if (m_preCommand != null)
                {
                    NCLiteCore.Program prog = ProgramsManager.GetCurrentProgram();
                    if (prog.IsCommandInList(m_preCommand))
                        return true;
                    else
                        m_preCommand = null;
                }

                return false;
            }
        }

        protected CommandType m_cmdType = CommandType.eNone;
        public baseChildForm m_myFeature = null;
        public CFeature m_FeatFrame = null;

        public string m_GuideMsg = "";

        #region Events

        protected bool m_bTreeFocused = false;

        public InvokingEventArgs FeatureLearningStepInfoChanged = null;
        // This delegate updates the form's title bar
        public InvokingEventArgs FeatureFormTitleChanged = null;

        public InvokingObject ChildFormChanged = null;
        public Invokingdelegate ForceButtonChanged = null;
        public InvokingDelegateEvent RequestFrameAction = null;

        public delegate void TreeViewFocusHandler();

        private bool m_Inserting = false;
        private bool m_bInsertAdditionalProbe = false;

        #endregion Events

        #region Constructors

        /// <summary>
        /// Face used for measurement; the constructor replaces this default with
        /// globalManager.DefaultFace.
        /// </summary>
        protected MeasurementFace m_Face = MeasurementFace.eMiddle;

        public baseFeature()
            : base()
        {
            m_operation = OperationType.None;

            m_Face = globalManager.DefaultFace;
        }

        /// <summary>
        /// Base implemenation by default returns null. Derived must override to return a backup command
        /// </summary>
        public virtual NCLiteCore.Commands.Command GetBackupCommand() { return null; }
        #endregion Constructors

        #region virtual members

        /// <summary>
        /// The default leaves no child form; overrides build one.
        /// </summary>
        public virtual void CreateForm()
        {
            m_myFeature = null;
        }

        protected virtual void UpdateButtonImageList(int index, Image img)
        {
        }

        public virtual string getTitle()
        {
            return "";//by default return simply empty, meaning no stardard title will be displayed
        }

        public virtual Image getIcon()  // to UI icon tree structure required
        {
            return null;
        }

        public virtual Control getForm() //inherited by childs
        {
            return null;
        }

        public virtual string getDefaultGuide()
        {
            return string.Empty;
        }

        public virtual bool IsFeatureCommand()
        {
            return false;
        }

        /// <summary>
        /// Every feature reports itself as a command form, which is what makes FormClosed destroy a
        /// feature whose parent is another feature.
        /// </summary>
        public override bool IsCommand()
        {
            return true;
        }

        public virtual void UpdateControls()
        {

        }
        #endregion virtual members

        #region Command Manipulation

        /// <summary>
        /// Write-only. Stores the text in m_GuideMsg and raises FeatureLearningStepInfoChanged when
        /// a handler is attached; UpdateInternalGuideMsg raises the same event without changing
        /// m_GuideMsg.
        /// </summary>
        public virtual string GuideInfo
        {
            set
            {
                StringPassingEventArgs strPasEvArgs = new StringPassingEventArgs();
                strPasEvArgs.STR = value;
                m_GuideMsg = value;
                if (FeatureLearningStepInfoChanged != null)
                    FeatureLearningStepInfoChanged(strPasEvArgs);
            }
        }

        public virtual void UpdateInternalGuideMsg(string guideMsg)
        {
            StringPassingEventArgs strPasEvArgs = new StringPassingEventArgs();
            strPasEvArgs.STR = guideMsg;
            if (FeatureLearningStepInfoChanged != null)
                FeatureLearningStepInfoChanged(strPasEvArgs);
        }

        /// <summary>
        /// This procedure updates  the title in the window object meant for use by IControlForm
        /// objects.
        /// </summary>
        /// <param name="newTitle">String object containing new title</param>
        /// <remarks>
        /// This procedure is an additional method meant to support IControlForm interface objects
        /// in implementing the IControlForm.Title property.
        /// </remarks>
        public void UpdateFeatureFormTitle(string newTitle)
        {
            //This delegate call will update the title bar of the form
            StringPassingEventArgs strPasEvArgs = new StringPassingEventArgs();
            strPasEvArgs.STR = newTitle;
            if (FeatureFormTitleChanged != null)
                FeatureFormTitleChanged(strPasEvArgs);
        }

        /// <summary>
        /// Return Form Type descriptor
        /// </summary>
        /// <returns>FormType value</returns>
        public override FormType GetFormType()
        {
            return FormType.baseFeature;
        }

        /// <summary>
        /// Supplies the tip passed to ProgramsManager by CreateCommand. Overriding it changes which
        /// tip new commands are created with; the default is the current orientation tip from the
        /// core TipManager.
        /// </summary>
        public virtual TipObject GetInitialTipForCreateCommand()
        {
            TipManager tpm = Core.TipManager;
            TipObject currentTip = tpm.GetCurrentOrientationTip();
            return currentTip;
        }

        /// <summary>
        /// Closes any current command, then asks ProgramsManager for a new one of m_cmdType with
        /// the initial tip. It assigns the result through the m_command setter, so its trigger
        /// callback is hooked before InitializeCommand lets derived classes configure it.
        /// </summary>
        public virtual Command CreateCommand(bool isInsertedCommand)
        {
            if (m_command != null)
            {
                m_command.CloseCommand();
            }

            ProgramsManager pm = ProgramsManager;

            TipObject currentTip = GetInitialTipForCreateCommand();

            m_command = pm.CreateCommand(m_cmdType, false, isInsertedCommand, currentTip);

            InitializeCommand(isInsertedCommand);

            return m_command;
        }

        public CommandMeasureSurfacePoint CreateMeasurePoint()
        {
            ProgramsManager pm = ProgramsManager;
            TipManager tpm = Core.TipManager;
            TipObject currentTip = tpm.GetCurrentOrientationTip();
            // The surface point is not stored in m_command, so no trigger handler is hooked for
            // it. The as cast yields null if the created command is not a
            // CommandMeasureSurfacePoint.
            CommandMeasureSurfacePoint m_measurePoint = pm.CreateCommand(CommandType.SurfacePoint, false, false, currentTip) as CommandMeasureSurfacePoint;

            return m_measurePoint;
        }

        /// <summary>
        /// Initialize command created for verify, measure or other. Custom behavior can be done through inherits
        /// </summary>
        protected virtual void InitializeCommand(bool isInsert)
        {

        }

        protected virtual void BuildCoreEventsPool()
        {
            if (m_command != null)
                m_command.hTriggerPointEventHandler = new Command.TriggerCommandUI(m_command_hTriggerPointEventHandler);
        }

        protected virtual void EraseCoreEventsPool()
        {
        }        

        /// <summary>
        /// Receives command callbacks. Trigger points refresh the whole UI after setting the
        /// thread's UI culture to the global one, so resources resolve in that culture. Manual
        /// triggers go to ProcessManualTriggerEvent and axis updates to UpdateValidAxes; other
        /// argument types are ignored.
        /// </summary>
        private void m_command_hTriggerPointEventHandler(Utilities.EventArgs.CommandArgs args)
        {
            if (args.Type == Utilities.EventArgs.CommandArgsType.eTriggerPoint)
            {
                //Refresh UI
                Thread.CurrentThread.CurrentUICulture = globalManager.CurrentUICulture;
                TriggerUI();
            }
            else if (args.Type == CommandArgsType.eManualTriggerPoint)
            {
                //Refresh UI
                ProcessManualTriggerEvent(args);
            }
            else if (args.Type == CommandArgsType.eTriggerPointAxes_Feature)
            {
                UpdateValidAxes();
            }
        }

        protected virtual void UpdateValidAxes()
        {

        }

        public virtual void ProcessManualTriggerEvent(Utilities.EventArgs.CommandArgs args)
        {

        }

        //=======================
        //load from step or new command
        //isPropertyOnly = false; re-load step and create form
        //isPropertyOnly = true; for refucturing
        //=======================
        public virtual bool UpdateCommand(bool isPropertyOnly = false)
        {
            return false;
        }

        #endregion Command Manipulation

        #region interfaces

        public NCLiteCore.Program getProgram()
        {
            return ProgramsManager.GetCurrentProgram();
        }

        public Command getCommand()
        {
            return m_command;
        }

        /// <summary>
        /// Removes the command from the current program first, then its node from the program view;
        /// the TreeView argument is not used.
        /// </summary>
        public void RemoveCommand(TreeView tv, CommandFeature cmd)
        {
            getProgram().RemoveCommand(cmd);
            programViewObj.RemoveNode(cmd);
        }

        #endregion interfaces

        #region properties

        /// <summary>
        /// Assigns through the m_command setter, so the previous command's handlers are erased and
        /// the new command's trigger callback is hooked.
        /// </summary>
        public Command EditingCommand
        {
            get { return m_command; }
            set
            {
                m_command = value;

                BuildCoreEventsPool();
            }
        }

        #endregion properties


        #region Browse Control
        //to restore orginal state for any reason - return to other form
        protected virtual void SetStatesBack()
        { }

        /// <summary>
        /// Returns to the parent form. It clears the core, closes the command, detaches the
        /// tree-view node-change handler and writes a recovery file before switching. This feature
        /// is destroyed only when the parent is itself a command form; either way, the parent is
        /// shown, re-wires its events, is told it loaded and is reported through ChildFormChanged.
        /// </summary>
        protected baseCode FormClosed()
        {
            Core.Clear();
            if (m_command != null)
                m_command.CloseCommand();

            ProgramTreeView ptreeView = programViewObj?.TreeViewObj;
            if (ptreeView != null) ptreeView.programNodeChange = null;

            Global.CreateRecoveryFile();

            //goto parent form
            baseCode parentForm = GetParentForm();

            if (parentForm.IsCommand())
            {
                Destroy();
            }

            parentForm.ShowForm();
            parentForm.CreateFormEvent();
            parentForm.FormLoaded();

            if (ChildFormChanged != null)
            {
                ChildFormChanged(parentForm);
            }

            return parentForm;
        }


        /// <summary>
        /// Assigning null through the m_command setter also runs EraseCoreEventsPool. The machine
        /// and error handlers set in CreateFormEvent are detached here. Functional events, the
        /// frame and BaseDestroy are torn down only when a form object exists.
        /// </summary>
        public override void Destroy()
        {
            if (m_command != null)
            {
                m_command.CloseCommand();
                m_command = null;
            }

            MachineManager mm = Core.MachineManager;
            if (mm != null) mm.hMgr_ErrorReport = null;
            NCLiteCore.Errors.ErrorManager erm = Core.ErrorManager;
            if (erm != null) erm.err_mgr_passingerrorhandler = null;

            if (GetFormObject() != null)
            {
                GetFormObject().Close();

                DestroyFunctionalEvents();

                if (m_FeatFrame != null)
                {
                    m_FeatFrame.DestroyFrame();
                    m_FeatFrame = null;
                }

                BaseDestroy();
            }
        }

        /// <summary>
        /// Shows or hides the form and, when one exists, the frame as well. It returns the frame,
        /// or null when there is none; GetFormObject must not be null here.
        /// </summary>
        public CFeature ShowWindow(bool bShow)
        {
            //This is controlling Multi-windows for each feature
            GetFormObject().Visible = bShow;
            if (bShow)
                GetFormObject().CheckCounterExist();

            if (null != m_FeatFrame)
            {

                m_FeatFrame.ShowFrame(bShow);
                return m_FeatFrame;
            }
            else
                return null;
        }

        #endregion Browse Control

        #region UI Act

        /// <summary>
        /// Only overwrites frm's guide text when the probe is not calibrated; otherwise the current
        /// guide message stays.
        /// </summary>
        public override void UpdateStatusText(baseFeature frm)
        {
            if (!CheckProbeCalibrated())
            {
                frm.GuideInfo = GlobalResource.StringRes.PCD_MSG_PROBE_NOT_CALIBRATED;
            }
        }

        protected virtual void EnableUIControls(bool bEnabled)
        { }

        public CommandType FormCommandType
        {
            get { return m_cmdType; }
            set { m_cmdType = value; }
        }
        #endregion UI Act

        #region Auxiliary
        /// <summary>
        /// Drops manual steps recorded on the current command when it is a CommandFeature; other
        /// command types are left untouched.
        /// </summary>
        protected virtual void BacktoOriginal()
        {
            CommandFeature feature = getCommand() as CommandFeature;
            if (null != feature)
            {
                feature.ClearManualSteps();
            }
        }

        /// <summary>
        /// True only when cmd is non-null, listed in the current program and allowed to be removed.
        /// In that case only its program view node is removed here.
        /// </summary>
        protected bool DeleteFeature(Command cmd)
        {
            bool removed = false;
            NCLiteCore.Program prog = NCLiteCore.ProgramsManager.GetCurrentProgram();
            if (null != cmd && prog.IsCommandInList(cmd))
            {
                if (prog.IsRemoveAllowed(cmd))
                {
                    programViewObj.RemoveNode(cmd);
                    removed = true;
                }
            }

            return removed;
        }

        protected virtual void ToCreateCommand()
        {
        }
        protected virtual void ToEditCommand()
        {
        }

        public virtual bool isNeedGraphicHelp()
        {
            //based on individual form
            return false;
        }

        //This handles that partial coordinates replace all MachineAxes type coordinates.
        public double[] Convert2MachineCoordinates(Kinematics.MachineAxes wofAxes, double[] wofCoordinates)
        {
            // Adds each of the first three axis values of wofAxes to the matching coordinate,
            // reusing temp for every read. Example: coordinates (10, 20, 5) with axes (100, 0,
            // -50) give (110, 20, -45). wofCoordinates needs at least three elements, and any
            // beyond the third are dropped.
            double temp = 0.0;
            double[] offset = new double[3];
            wofAxes.GetAxis(0, ref temp);
            offset[0] = wofCoordinates[0] + temp;
            wofAxes.GetAxis(1, ref temp);
            offset[1] = wofCoordinates[1] + temp;
            wofAxes.GetAxis(2, ref temp);
            offset[2] = wofCoordinates[2] + temp;

            return offset;
        }
        #endregion Auxiliary

        #region Command Interfaces

        #endregion Command Interfaces

        #region Form Interface

        /// <summary>
        /// Hooks the tree-view node change only for forms that contain a program tree view and are
        /// creating a command. Machine and error reports both go to
        /// errmgr_err_mgr_passingerrorhandler, and Destroy clears these two. CreateFunctionalEvents
        /// and CreateMoreEvent then let derived classes add their own handlers.
        /// </summary>
        public override void CreateFormEvent()
        {
            //get program Tree View event since it only happens when the form is windows form                

            bool bContainTreeView = false;
            baseForm frm = null;
            if ((frm = GetFormObject() as baseForm) != null)
                bContainTreeView = frm.HasProgramTreeView;

            if (bContainTreeView && (EditingStatus == FormStatus.eCreate))
                programViewObj.TreeViewObj.programNodeChange = new ProgramTreeView.InvokeDelegateNodeChange(CommandSelectedChange);

            MachineManager mm = Core.MachineManager;
            if (mm != null) mm.hMgr_ErrorReport = new MachineManager.ErrorReportEvent(errmgr_err_mgr_passingerrorhandler);
            NCLiteCore.Errors.ErrorManager erm = Core.ErrorManager;
            if (erm != null) erm.err_mgr_passingerrorhandler = new NCLiteCore.Errors.ErrorManager.PassingErrorHandler(errmgr_err_mgr_passingerrorhandler);

            CreateFunctionalEvents();
            CreateMoreEvent();
        }

        protected virtual void CreateMoreEvent()
        {

        }

        protected virtual void CreateFunctionalEvents()
        { }
        protected virtual void DestroyFunctionalEvents()
        { }

        protected virtual void HandleError(ErrorReportArgs e)
        {
        }

        /// <summary>
        /// Forwards to HandleError only reports whose warningLevel is at or below eNormal in the
        /// ErrorLevel ordering; others are dropped here.
        /// </summary>
        protected void errmgr_err_mgr_passingerrorhandler(ErrorReportArgs arg)
        {
            if (arg.warningLevel <= ErrorLevel.eNormal)
            {
                HandleError(arg);
            }
        }

        /// <summary>
        /// Selecting a node in the program tree re-runs TriggerUI under the global UI culture, the
        /// same refresh used for trigger points.
        /// </summary>
        private void CommandSelectedChange(TreeViewEventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture = globalManager.CurrentUICulture;
            TriggerUI();
        }

        public void TriggerUIEx()
        {
            TriggerUI();
        }

        public void InitializeIconsEx()
        {
            InitializeIcons();
        }

        public void UpdateIcon()
        {
            InitializeIcons();
        }

        #endregion Form Interface

        public virtual void LoadForm()
        {
        }

        protected virtual void DoCommonEditWorkForShowForm()
        {

        }

        /// <summary>
        /// Skips reports while the form is missing or its window handle is not yet created.
        /// Otherwise the message becomes the guide text, which also raises
        /// FeatureLearningStepInfoChanged.
        /// </summary>
        protected override void ShowErrorMessage(ErrorReportArgs e)
        {
            if (GetFormObject() == null || !GetFormObject().IsHandleCreated)
                return;
            GuideInfo = e.errmsg;
        }

        /// <summary>
        /// A frame, when present, lays out its own buttons; otherwise this feature's RefreshButtons
        /// is used.
        /// </summary>
        public override void RefreshButtonLayout(bool bForceNew)
        {
            if (m_FeatFrame != null)
            {
                m_FeatFrame.RefreshButtonLayout(bForceNew);
            }
            else
                RefreshButtons(bForceNew);
        }

        /// <summary>
        /// Minimizing is delegated to whoever handles RequestFrameAction; with no handler nothing
        /// happens.
        /// </summary>
        protected override void MinimizeNcGage()
        {
            if (RequestFrameAction != null)
                RequestFrameAction(EventType.Minimize);
        }
    }
}
