/*
 * Lets the user pick a machine work offset and records it as a select-work-offset command in the
 * program. Picking an entry in the form's list makes the feature fetch that offset's axes from the
 * machine manager and show them on the form. Each button press then runs through TriggerUI, which
 * sets button states from the edit/create status, the command's learn state and the flags kept
 * here. In create mode the first execute starts a learn run on the machine. The command is then
 * added and made the active work offset, either at once or in LearnCompleted, after which this
 * feature hands control to another form and destroys itself.
 */
using Garrolor.Software.NCGage;
using HelperLib;
using HelperLib.Constant;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Kinematics;
using GlobalResource;
using NCLiteCore;
using NCLiteCore.Commands;
using Utilities;
using Utility.NC.Metrology;
using NCLiteUI.Forms;
using ImageResource;

namespace NCLiteUI.Code
{
    class CSelectWorkOffset : MeasureFeature
    {
        private Form_SelectWkOffset m_frm = null;
        private MachineAxes m_workOffsetAxes = new MachineAxes();
        /// <summary>
        /// Set by the list-selection handler: true only when the selected item's text is longer
        /// than one character. TriggerUI requires it before Execute can be enabled.
        /// </summary>
        private bool m_wokOffsetSelectedNotNull = false;
        /// <summary>
        /// True until a create-mode learn run starts, and set back to true by CancelAndBackToStart.
        /// TriggerUI uses it to enable Execute before the run and Cancel during it.
        /// </summary>
        private bool m_isAt0Step = true;

        public CSelectWorkOffset()
        {
            m_cmdType = CommandType.SelectWorkOffset;
        }

        protected override void InitializeIcons() {
            // Button names are the enum names as strings, and TriggerUI looks the buttons up by
            // the same strings. Renaming an enum member changes both sides together.
            SetupFormIcons(new[] {
            new ButtonDefinition(eButtonNames.SelectWko.ToString(), IconResource.WORKOFFSET_SELECT_96, eButtonType.eCommon, StringRes.PCD_WORK_OFFSET, SelectWko_Click),
            new ButtonDefinition(eButtonNames.StartMeasure.ToString(), IconResource.Measure_startMeasure_96, eButtonType.eApply, StringRes.PCD_EXECUTE_COMMAND, StartMeasure_Click),
            new ButtonDefinition(eButtonNames.Cancel.ToString(), IconResource.Program_cancel_96, eButtonType.eGrouped, StringRes.PCD_CANCEL_ALL, Cancel_Click),
            new ButtonDefinition(eButtonNames.Help.ToString(), IconResource.HELP, eButtonType.eHelp, string.Empty, ViewHelp_Click),
            new ButtonDefinition(eButtonNames.Return.ToString(), IconResource.Return_96, eButtonType.eReturn, StringRes.PCD_RETURN, Return_Click)
            });
            
            CustomizeIcons();
        }
        
        private eEventType SelectWko_Click() {            
            this.m_frm.SelectWorkOffset();
            return eEventType.eNone;
        }

        private eEventType SwitchFocus_Click() {
            // Toggles keyboard focus between the program tree and the form's default control, then
            // flips the flag so the next call goes the other way.
            if (m_bTreeFocused == false) {
                programViewObj.TreeViewObj.SetFocus();
            }
            else {
                this.m_frm.SetDefaultFocus();
            }

            m_bTreeFocused = !m_bTreeFocused;

            return eEventType.eNone;
        }

        private eEventType StartMeasure_Click() {
            // Executing with no work offset name does nothing.
            if (m_frm.WorkOffsetName == "")
                return eEventType.eNone;

            baseCode newForm = null;
            // In edit mode the command is rewritten in place, its tree node refreshed and its
            // offset made active, with no machine run.
            if (EditingStatus == FormStatus.eEdit) {
                UpdateCommand(false);
                this.programViewObj.UpdateNode(this);

                GlobalManager gManager = Core.GlobalManager;
                gManager.ChangeActiveWorkOffset(((Command)this.m_command).WorkOffset);

                newForm = FormClosed();
            }
            else {                
                // In create mode a learn run on the machine is started when the command is not yet
                // learned and value mode is off. m_isAt0Step then goes false, so TriggerUI
                // disables Execute and enables Cancel until the run ends or is cancelled.
                UpdateCommand(!m_bValueMode);
                if (!m_command.IsLearnCompleted && !m_bValueMode) {
                    m_execType = ExecType.Learn;
                    PrepareMachineRunning();
                    m_isAt0Step = false;                    
                    return eEventType.eNone;
                }
                else {
                    // Reached when the command is already learned or value mode is on. It adds the
                    // node, activates the offset, marks the program dirty and closes the command.
                    // LearnCompleted does much the same, but clears the core instead of aborting
                    // it and returns to the parent form rather than the default UI.
                    this.programViewObj.AddNode(m_command, this);

                    Core.GlobalManager.ChangeActiveWorkOffset(((Command)m_command).WorkOffset);
                    Core.GlobalManager.SetDirty();
                    m_frm.m_bLearnCompleted = false;
                    AfterLearnCompleted();
                    Core.Abort();
                    if (m_command != null)
                        ((Command)m_command).CloseCommand();
                    WindowsTimer.Enabled = false;
                    Global.CreateRecoveryFile();

                    Global.gDefaultUI.ShowForm(null);
                    newForm = Global.gDefaultUI;
                }
            }

            // Only when a next form exists and a frame is attached is the frame told about it and
            // this feature destroyed. Otherwise the feature stays open.
            if (newForm != null && m_FeatFrame != null) 
            {
                m_FeatFrame.Feature_OpenNewFormNotify(newForm);
                this.Destroy();
            }

           return eEventType.eNone;

        }

        private eEventType Cancel_Click()
        {
            // After stopping any run, the active work offset is replaced with a newly constructed
            // WorkOffsets instead of the one chosen here.
            CancelAndBackToStart();
            WorkOffsets wko = new WorkOffsets();
            Core.GlobalManager.ChangeActiveWorkOffset(wko);
            return eEventType.eNone;
        }

        private eEventType ViewHelp_Click() {
            ShowHelp();
            return eEventType.eNone;
        }

        protected override eEventType Return_Click() {
            baseCode pParent = GetParentForm();

            EditProgram pEditProgram = pParent as EditProgram;
            CMeasure pDimension = pParent as CMeasure;
            // When the parent is a program editor or a measure feature, FormClosed supplies the
            // form to return to. Any other parent is simply shown again.
            if (pEditProgram != null || pDimension != null)
            {
                pParent = FormClosed();
            }
            else
            {
                pParent = GetParentForm();
                pParent.ShowForm(null);
            }

            if (pParent != null && m_FeatFrame != null)
            {
                m_FeatFrame.Feature_OpenNewFormNotify(pParent);                
            }

            this.Destroy();
            return eEventType.eButtonChanged;
        }

        protected override eEventType ButtonYes_Click()
        {
            eEventType eFormType = eEventType.eButtonChanged;

            // Icons are rebuilt before the load-probe step so the button bar is reset whatever
            // that step does.
            InitializeIcons();
            if (m_operation == OperationType.LoadProbe)
            {
                ExecuteLoadProbe();
            }

            TriggerUI();
            return eFormType;
        }

        protected override eEventType ButtonNo_Click()
        {
            eEventType eFormType = eEventType.eButtonChanged;
            // Declining clears the guide text, rebuilds the icons and drops back to the pre-run
            // state.
            GuideInfo = "";
            InitializeIcons();            
            CancelAndBackToStart();            
            return eFormType;
        }

        public override String getTitle()
        {
            return StringRes.PCD_SELECT_WORK_OFFSET;
        }

        public override System.Drawing.Image getIcon()
        {
            return m_frm.getIconImage();
        }

        public override String getDefaultGuide()
        {
            return "";
        }

        public override void CreateForm()
        {
            // A new form is built when none exists or its window handle is gone. The change
            // handler is wired only then, so it is attached once per form instance.
            if (m_frm == null || m_frm.IsHandleCreated == false)
            {
                m_frm = new Form_SelectWkOffset();
                m_myFeature = m_frm;
                CreateFormEvent();

                m_frm.frmEventWorkOffsetChange = new ancestorForm.InvokingObject(m_frm_gEventWorkOffsetChange);               
            }
        }

        private void m_frm_gEventWorkOffsetChange(object sender)
        {
            // The sender is expected to be a ListBox. Any other sender, or no selection, leaves
            // the flag unchanged but still refreshes the buttons.
            ListBox comboBox = sender as ListBox; ;
            if (comboBox != null && comboBox.SelectedItem != null)
            {
                //change axes
                string scomm = comboBox.SelectedItem.ToString();
                var len = scomm.Length;
                if (len > 1)
                {
                    var machineMgr = Core.MachineManager;
                    MachineAxes workOffsetAxes = new MachineAxes();
                    // Axes for the selected name are filled in by the machine manager and copied
                    // onto the form, which is where UpdateCommand later reads them from.
                    machineMgr.GetWorkOffsetAxes(scomm, ref workOffsetAxes);
                    m_frm.WorkOffsetAxis = workOffsetAxes;
                    m_wokOffsetSelectedNotNull = true;
                }
                else
                    m_wokOffsetSelectedNotNull = false;
            }
            TriggerUI();
        }

        public override void ShowForm(baseCode pParent) {
            base.ShowForm(pParent);

            m_frm.Show();           
            UpdateStatusText(this);

            // In edit mode the form is filled from the command being edited, both name and axes.
            // In create mode a new command is made instead.
            if (EditingStatus == FormStatus.eEdit) {
                var pEditCmd = (CommandSelectWorkOffset)this.EditingCommand;
                if (pEditCmd != null)
                {                    
                    this.setUseValueInCtrl(this.m_frm, true);
                    m_frm.WorkOffsetName = pEditCmd.WorkOffset.gName;
                    m_frm.WorkOffsetAxis = pEditCmd.WorkOffset.gAxes;
                }
                this.m_frm.EnableControls(true);
            }
            else
                CreateCommand(false);

            TriggerUI();            
        }

        private void CancelAndBackToStart() {
            // Stops execution, re-enables the form controls and clears the form's learn flag, so
            // the next Execute starts a new learn run.
            CancelExecuting();            
            EnableUIControls(true);
            m_frm.m_bLearnCompleted = false;
            m_frm.CheckNominalAvailable();
            m_isAt0Step = true;
            TriggerUI();
        }

        public override bool UpdateCommand(bool isPropertyOnly) {
            ProgramsManager pProgramsMgr = this.ProgramsManager;
            var selectWorkOffset = (CommandSelectWorkOffset)m_command;
            // Registers this command as the one being learned before its work offset data is
            // filled in.
            pProgramsMgr.LearningCommand = selectWorkOffset;

            //Create NC worko ffset data
            WorkOffsets wko = new WorkOffsets();
            wko.gName = m_frm.WorkOffsetName;
            // The axes are copied into the new WorkOffsets, and the result becomes the command's
            // work offset. The method always returns true.
            m_frm.WorkOffsetAxis.CopyTo( ref wko.gAxes);
            ((Command)m_command).WorkOffset = wko;

            return true;
        }

        protected override void LearnCompleted() {
            // Adds the learned command to the program, activates its offset, closes the command,
            // stops the timer and writes a recovery file. It then shows the parent form, notifies
            // the frame and destroys this feature.
            this.programViewObj.AddNode(this.m_command, this);

            Core.GlobalManager.ChangeActiveWorkOffset(((Command)m_command).WorkOffset);
            Core.GlobalManager.SetDirty();
            m_frm.m_bLearnCompleted = false;
            AfterLearnCompleted();
            Core.Clear();
            if (m_command != null) ((Command)m_command).CloseCommand();
            WindowsTimer.Enabled = false;
            Global.CreateRecoveryFile();

            baseCode pParent = GetParentForm();
            pParent.ShowForm(null);
            m_FeatFrame.Feature_OpenNewFormNotify(pParent);
            this.Destroy();
        }

        public override ancestorForm GetFormObject() {
            return this.m_frm;
        }

        protected override void TriggerUI() {
            // Returns without touching buttons while the form is missing or has no window handle
            // yet.
            if (m_frm == null || (m_frm == null || m_frm.IsHandleCreated == false))
                return;

            CommandFeature pCommand = m_command;

            // Once learned, or while editing, the Execute button is relabelled as a confirm
            // action.
            if (pCommand != null && pCommand.IsLearnCompleted || EditingStatus == FormStatus.eEdit) {
                searchButtonBy(eButtonNames.StartMeasure.ToString()).ChangeScreen = StringRes.PCD_CONFIRM;
            }
            searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;

            if (EditingStatus == FormStatus.eCreate) {
                // A learned command whose status is not Success changes no buttons in this block.
                // The Fail branch below is reached only by commands that are not yet learned.
                if (pCommand != null && pCommand.IsLearnCompleted) {
                    if (((Command)pCommand).Status == CommandStatus.Success) {
                        searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = IconResource.Setup_applyChanges_96;
                        searchButtonBy(eButtonNames.SelectWko.ToString()).Enabled = false;
                        searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = true;
                        EnableButton(eButtonNames.Return.ToString(), false);
                        this.GuideInfo = StringRes.MSG_SELECT_WORKOFFSET_CONFIRM_RETURN;
                    }                    
                }
                else if (pCommand != null && ((Command)pCommand).Status == CommandStatus.Fail)
                {
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = IconResource.Setup_applyChanges_96;
                    searchButtonBy(eButtonNames.SelectWko.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = true;
                    EnableButton(eButtonNames.Return.ToString(), false);
                }
                else
                {
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = IconResource.Measure_startMeasure_96;
                    searchButtonBy(eButtonNames.SelectWko.ToString()).Enabled = true;
                    // Execute needs a valid selection and no run in progress. Cancel is enabled
                    // only once a run has started.
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = m_wokOffsetSelectedNotNull && m_isAt0Step;
                    searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = !m_isAt0Step;

                    EnableButton(eButtonNames.Return.ToString(), true); 

                    if (m_isAt0Step)
                        this.GuideInfo = StringRes.MSG_SELECT_WORKOFFSET_EXECUTE;
                }
            }
            else if (EditingStatus == FormStatus.eEdit) {
                searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = IconResource.Setup_applyChanges_96;
                searchButtonBy(eButtonNames.SelectWko.ToString()).Enabled = false;
                searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = m_wokOffsetSelectedNotNull && m_isAt0Step;
                EnableButton(eButtonNames.Return.ToString(), true);
                searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = false;
                this.GuideInfo = StringRes.MSG_SELECT_WORKOFFSET_EDIT;
            }

            // While the probe moves or the monitor is running or starting, every earlier setting
            // is overridden. Only Cancel stays enabled, and Select, Execute and Return are
            // disabled.
            if ((pCommand != null && pCommand.IsProbeMoving) || IsMonitorStart || WaitForMonitorStart) {
                searchButtonBy(eButtonNames.SelectWko.ToString()).Enabled = false;
                searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = false;
                searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;
                EnableButton(eButtonNames.Return.ToString(), false);
            }
        
            try {
                // A failing layout refresh is written to the console and reported through the
                // exception helper, not rethrown, so the button states set above stay as they are.
                RefreshButtonLayout(false);
            }
            catch (Exception e) {
                Console.WriteLine("Annoying exception was caught: " + e.Message);
                Garrolor.Software.NCGage.HelperLib.Bugout.CreateException(e);
            }
        }

        protected override void EnableUIControls(bool bEnabled) {
            if (this.m_frm != null) {
                // Does nothing when no form has been created yet.
                m_frm.EnableControls(bEnabled);                
            }
        }
    }
}
