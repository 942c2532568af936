/*
 * Runs the probe-selection step of a measuring program. It lists the probe tip files in the public
 * documents probe folder, loads the one picked in Form_SelectProbe into a TipManager, and turns it
 * into a CommandSelectProbe. The form's list-change event fills m_SelectedProbe and the display
 * fields. TriggerUI then uses that selection, the LoadProbeOnly flag, the editing status and
 * machine motion to decide which buttons are enabled and which guide message shows. Apply and
 * Execute copy the selection into the command and either finish at once through LearnCompleted,
 * when the probe's pocket is already the current tool, or prepare a machine run. LearnCompleted
 * makes the probe Core's active TipManager, saves it as the last used probe and, in create mode,
 * hands control back to the parent form; CreateForm must run before ShowForm and TriggerUI, since
 * the handlers use m_frm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ImageResource;
using Utilities;
using HelperLib;
using Utility.NC.Metrology;
using GlobalResource;
using NCLiteUI.Code;
using HelperLib.Constant;
using NCLiteUI.Forms;
using NCLiteCore;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteCore.Commands;

namespace NCLiteUI.Code
{
    /// <summary>
    /// Feature controller for the probe selection command; the command type set in the constructor
    /// is also what LearnCompleted looks for when it finds a previous selection at the end of the
    /// program.
    /// </summary>
    public class CSelectProbe : MeasureFeature
    {
        /// <summary>
        /// File names found by the last RefreshListView scan of the probe folder, passed on to the
        /// form's list.
        /// </summary>
        private String[] m_FileList;
        /// <summary>
        /// When true, TriggerUI applies the load-only rules: Apply is never enabled, and Execute
        /// needs a pocket above zero plus a calibrated default tip unless the parent is a
        /// calibration form.
        /// </summary>
        public bool LoadProbeOnly = false;
        private Forms.Form_SelectProbe m_frm = null;
        /// <summary>
        /// Probe loaded from the list entry picked last; ShowForm and RefreshListView set it to
        /// null. After a failed load it still holds the new TipManager, so it must be read together
        /// with _IsProbeCorrupted.
        /// </summary>
        private TipManager m_SelectedProbe = null;
        /// <summary>
        /// Apply sets this true and Execute sets it false; LearnCompleted reads it to decide
        /// whether the command becomes a program node or the probe is only loaded.
        /// </summary>
        Boolean m_isNeedAddtoProgram = true;

        /// <summary>
        /// Set when a load fails or throws, and cleared by a good load or a list refresh; while it
        /// is true, TriggerUI keeps Apply and Execute disabled.
        /// </summary>
        Boolean _IsProbeCorrupted = false;  // for checking if user selected a corrupted tip file

        public CSelectProbe()
            : base()
        {
            // Marks the command this feature builds as a probe selection.
            m_cmdType = CommandType.Commandprobe_Selection;
        }

        /// <summary>
        /// Initialize buttons in the form
        /// </summary>
        protected override void InitializeIcons()
        {
            //Set up form icons which belongs to current form only
            SetupFormIcons(new ButtonDefinition[]{new ButtonDefinition(eButtonNames.Probe.ToString(),
                              IconResource.PROBE, eButtonType.eCommon,
                              StringRes.MSG_SELECT_PROBE, SelectProbe_Click),

                  new ButtonDefinition(eButtonNames.NewProbe.ToString(),
                              IconResource.NEW_FILE, eButtonType.eCommon,
                              StringRes.PCD_NEW_PROBE, NewProbe_Click),

                  new ButtonDefinition(eButtonNames.EditProbe.ToString(),
                              IconResource.Main_program_96, eButtonType.eCommon,
                              StringRes.PCD_EDIT_PROBE, EditProbe_Click),

                  new ButtonDefinition(eButtonNames.Delete.ToString(),
                               IconResource.Program_delete_96, eButtonType.eCommon,
                               StringRes.PCD_PROBE_DELETE, DeleteProbe_Click),

                  new ButtonDefinition(eButtonNames.Apply.ToString(),
                               IconResource.Setup_applyChanges_96, eButtonType.eGrouped | eButtonType.eAutoRun,
                               StringRes.PCD_APPEND_COMMAND_TO_END,Apply_Click),

                  new ButtonDefinition(eButtonNames.Cancel.ToString(),
                               IconResource.Program_cancel_96, eButtonType.eGrouped,
                               StringRes.PCD_CANCEL_ALL,Cancel_Click),

                  new ButtonDefinition(eButtonNames.Execute.ToString(),
                               IconResource.Program_executeBlock_96, eButtonType.eGrouped,
                               StringRes.PCD_EXECUTE_COMMAND,Execute_Click),

                  new ButtonDefinition(eButtonNames.Help.ToString(),
                               IconResource.HELP, eButtonType.eHelp,String.Empty,ViewHelp_Click),

                  new ButtonDefinition(eButtonNames.Return.ToString(),
                               IconResource.Return_96, eButtonType.eReturn,
                               StringRes.PCD_RETURN, Return_Click)});

            CustomizeIcons();
        }

        #region Event Handlr 

        private eEventType SelectProbe_Click()
        {
            // Only moves the form's selection; reading the probe file and filling the fields
            // happens in m_frm_gEventProbeChange, which CreateForm wires to the form.
            m_frm.SelectNextProbe();
            return eEventType.eNone;
        }

        private eEventType NewProbe_Click()
        {
            // Passing null gives CNewProbe no existing probe to work from, whereas EditProbe_Click
            // passes the current selection; the feature frame is then notified of the new form.
            CNewProbe newForm = new CNewProbe(this, null);
            newForm.ShowForm(this);

            if (newForm != null && m_FeatFrame != null)
                m_FeatFrame.Feature_OpenNewFormNotify(newForm);
            return eEventType.eNone;
        }

        private eEventType EditProbe_Click()
        {
            // Hands the loaded probe to CNewProbe for editing; in most states TriggerUI ties this
            // button to CanEditorDeleteProbeFile, so probes used by a program are normally not
            // offered for editing.
            CNewProbe editProbe = new CNewProbe(this, m_SelectedProbe);            
            editProbe.ShowForm(this);

            if (editProbe != null && m_FeatFrame != null)
                m_FeatFrame.Feature_OpenNewFormNotify(editProbe);
            return eEventType.eNone;
        }

        private eEventType DeleteProbe_Click()
        {
            // Deleting takes two steps: this only shows the warning and swaps in Confirm/Cancel
            // query buttons. The file itself is removed in ButtonYes_Click, or in
            // ProtectedDeleteOp when a password is required.
            if (m_FeatFrame != null)
            {
                GuideInfo = StringRes.MSG_DELETE_WARNING;
                CreateInformationQueryButtons(eButtonInformationType.eYesNo, new object[]{StringRes.PCD_CONFIRM,StringRes.PCD_CANCEL});
            }
            return eEventType.eButtonChanged;
        }

        private eEventType Apply_Click()
        {
            // Apply first checks that the probe is the current tool. For example, a probe in
            // pocket 5 with pocket 3 as the current tool on a connected machine only shows the
            // tool-differs message and changes nothing. In offline mode the check is skipped.
            int current_pocketNumber = -1;
            MachineManager mm = Core.MachineManager;
            mm.GetCurrentTool(ref current_pocketNumber);
                if (m_SelectedProbe.PocketNumber != current_pocketNumber && !Core.GlobalManager.OfflineMode)
                {
                    CheckProbeBeforeSelectWKO();

                }
                else
                {
                    // Inputs must validate before the command is touched; if validation fails, the
                    // command is left as it was.
                    if (m_frm.ValidateInputs(true))
                    {
                            UpdateCommand(false);
                            isInsertAllowed = true;

                            // In create mode the command is flagged for the program. It finishes
                            // immediately when the probe is already the current tool; otherwise,
                            // if the command is not yet learned, a machine run is prepared with
                            // ExecType.Execute.
                            if (EditingStatus == FormStatus.eCreate)
                            {
                                m_isNeedAddtoProgram = true;
                                if (CheckProbeHasBeenLoadOK())
                                {   
                                    LearnCompleted();
                                    return eEventType.eButtonChanged;
                                }
                                else if (!m_command.IsLearnCompleted)
                                {
                                    m_execType = ExecType.Execute;
                                    PrepareMachineRunning();
                                }
                            }
                            else if (EditingStatus == FormStatus.eEdit)
                            {
                                // In edit mode the selection is written into the existing command
                                // and its program node refreshed; this form then closes and its
                                // parent is announced to the frame before destruction.
                                UpdateCommand(false);
                                //Do not update node here, just prepare them for last command, but still update WKO data
                                programViewObj.UpdateNode(this);

                                baseCode parent = FormClosed();
                                if (parent != null && m_FeatFrame != null)
                                    m_FeatFrame.Feature_OpenNewFormNotify(parent);
                                this.Destroy();
                            }
                    }
                }
            
            return eEventType.eNone;
        }
        /// <summary>
        /// Only reports the mismatch in the guide area; neither the tool nor the command is
        /// changed.
        /// </summary>
        private void CheckProbeBeforeSelectWKO()
        {
            UpdateInternalGuideMsg(StringRes.MSG_LOAD_TOOL_IS_DIFFERENT);
        }
        private eEventType Cancel_Click()
        {
            // Stops any running execution, restores the original state and clears the form's
            // learned flag, so the next Apply or Execute starts a fresh learn.
            CancelExecuting();

            BacktoOriginal();
            m_frm.m_bLearnCompleted = false;
            m_frm.CheckNominalAvailable();

            TriggerUI();
            return eEventType.eNone;
        }

        private eEventType Execute_Click()
        {
            // Execute follows the Apply path without the pocket check. Because
            // m_isNeedAddtoProgram is false, LearnCompleted installs the probe in Core but adds no
            // program node.
            if (m_frm.ValidateInputs(true))
            {
                
                UpdateCommand(false);

                m_isNeedAddtoProgram = false;

                // If the probe's pocket already matches the current tool, learning completes at
                // once; otherwise a machine run is prepared.
                if (CheckProbeHasBeenLoadOK())
                {
                    LearnCompleted();
                    return eEventType.eButtonChanged;
                }
                
                m_execType = ExecType.Execute;

                PrepareMachineRunning();

            }

            return eEventType.eNone;
        }

        private eEventType ViewHelp_Click()
        {
            ShowHelp();
            return eEventType.eNone;
        }

        protected override eEventType Return_Click()
        {
            // Closes without writing the selection into the command; the parent returned by
            // FormClosed is announced to the frame before this feature is destroyed.
            baseCode parent = FormClosed();
            if (parent != null && m_FeatFrame != null)
                m_FeatFrame.Feature_OpenNewFormNotify(parent);
            Destroy();
            return eEventType.eButtonChanged;
        }

        protected override eEventType ButtonYes_Click()
        {
            eEventType ReturnType = eEventType.eNone;

            // When deletion is password-protected, only the pending operation is recorded and
            // eNone is returned; ProtectedDeleteOp performs the delete on that path.
            if (RequireProtectedChildForm(m_FeatFrame, this))
            {
                ProtectedOp = ePwdProtectedOP.Delete;                
            }
            else
            {
                // Deletes the file named in the form's list field; an empty name deletes nothing
                // but still ends the query.
                if(!String.IsNullOrEmpty(m_frm.FileName))
                {
                    OperationDelete(m_frm.FileName);
                }
                ReturnType = eEventType.eButtonChanged;
            }
            // The query buttons replaced the normal set, so the full set is rebuilt and
            // re-evaluated before returning.
            InitializeIcons();
            TriggerUI();
            return ReturnType;
        }

        protected override eEventType ButtonNo_Click()
        {
            // Declining clears the warning text and restores the normal buttons without deleting
            // anything.
            GuideInfo = "";
            InitializeIcons();
            TriggerUI();
            return eEventType.eButtonChanged;
        }

        private void OperationDelete(String prbName)
        {
            // Nothing happens for an empty name or a file that no longer exists; in that case the
            // list and guide message stay as they were.
            if (!String.IsNullOrEmpty(prbName))
            {
                // Fanuc controls map the display name with the single-argument overload, while
                // other OEMs also pass the sub-spindle flag. This matches the mapping used when a
                // probe is loaded in m_frm_gEventProbeChange.
                String prbFile = (eOEMType.Fanuc == Utilities.NCGUtility.OEM ? SpindleUntity.GetProbeFileNameFromDisplayName(prbName) :
                        SpindleUntity.GetProbeFileNameFromDisplayName(prbName, globalManager.IsSubSpindle));
            
                // The path is a plain concatenation of the public document path, the probe folder
                // constant and the file name, which is the same folder RefreshListView scans.
                String FileName = Utilities.NCGUtility.PublicDocPath + ConstantDef.PCD_PROBE_FOLDER + prbFile;

                //Get file name from frmProbe list control. 
                if (File.Exists(FileName))
                {
                    File.Delete(FileName);

                    // Refreshing rescans the folder and also clears m_SelectedProbe and the
                    // corrupted flag, so the deleted probe cannot stay selected.
                    RefreshListView();
                    GuideInfo =  String.Empty;
                    TriggerUI();
                }
            }
        }

        protected override eEventType ProtectedDeleteOp()
        {
            // Password-approved path of the delete started in ButtonYes_Click; it uses the same
            // file name field from the form.
            OperationDelete(m_frm.FileName);

            return eEventType.eNone;
        }

        #endregion

        /// <summary>
        /// Get title from feature object
        /// </summary>
        /// <returns></returns>
        public override String getTitle()
        {
            return StringRes.PCD_SELECT_PROBE;
        }

        /// <summary>
        /// Get icon from feature object
        /// </summary>
        /// <returns></returns>
        public override Image getIcon()
        {
            // Requires CreateForm to have run, because the icon comes from the form.
            return (m_frm.getIconImage());
        }

        public override String getDefaultGuide()
        {
            return StringRes.MSG_LOAD_PROBE;
        }

        /// <summary>
        /// Create feature form
        /// </summary>
        public override void CreateForm()
        {
            // A new form is built only when none exists or its window handle is not created;
            // otherwise the existing form and its event hookups are reused.
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                m_frm = new Form_SelectProbe();
                m_myFeature = m_frm;
                CreateFormEvent();
                // The probe-change delegate drives m_frm_gEventProbeChange, and the input-ready
                // delegate forwards messages from the form to the guide area.
                m_frm.frmEventProbeChange = new ancestorForm.InvokingObject(m_frm_gEventProbeChange);
                m_frm.eInputFieldsReady = new ancestorForm.InvokingEventArgs(m_frm_eInputFieldsReady);
            }
        }

        private void m_frm_eInputFieldsReady(EventArgs e)
        {
            // The args are cast without a type check, so the form must send
            // StringPassingEventArgs; an empty string keeps the current guide message.
            if (((StringPassingEventArgs)e).STR == "")
            {
                ;
            }
            else
            {
                UpdateInternalGuideMsg(((StringPassingEventArgs)e).STR);
            }
        }

        /// <summary>
        /// call show in main form
        /// </summary>
        /// <param name="pParent"></param>
        public override void ShowForm(baseCode pParent)
        {
            // The list refresh runs after the form is shown, clearing earlier inputs and
            // selection; only after that does edit mode fill in the file name and comment from the
            // existing command.
            base.ShowForm(pParent);
            m_frm.Show();
            UpdateStatusText(this);
            RefreshListView();

            if (EditingStatus == FormStatus.eEdit)
            {
                // Edit mode converts the stored probe file name back to the display name the list
                // uses; create mode makes a fresh command instead.
                CommandSelectProbe command = (CommandSelectProbe)EditingCommand;
                if (command != null && command.ProbeObject != null)
                {
                    m_frm.FileName = SpindleUntity.GetProbeDisplayNameFromFileName(command.ProbeObject.FileName);
                    m_frm.Comment = command.Comment;
                }
            }
            else
                CreateCommand(false);

            // Cleared in both modes, so the buttons start from the no-probe state until the form
            // reports a selection.
            m_SelectedProbe = null;
            TriggerUI();
        }

        private void m_frm_gEventProbeChange(Object sender)
        {
            // Only a ListBox sender with non-empty text is handled; anything else leaves the
            // current selection and buttons untouched.
            ListBox mylbx = sender as ListBox;

            if (mylbx != null && !String.IsNullOrEmpty(mylbx.Text))
            {
                string fileName = string.Empty;

                // Same OEM rule as OperationDelete for turning the list text into a probe file
                // name.
                if (eOEMType.Fanuc == Utilities.NCGUtility.OEM)
                {
                    fileName = SpindleUntity.GetProbeFileNameFromDisplayName(mylbx.Text);
                }
                else
                {


                    fileName = SpindleUntity.GetProbeFileNameFromDisplayName(mylbx.Text, globalManager.IsSubSpindle);
                }

                // A new TipManager is created on every change, so even a failed load replaces the
                // previous selection; _IsProbeCorrupted then tells TriggerUI it cannot be used.
                m_SelectedProbe = new TipManager();
                try
                {
                    m_SelectedProbe.init();
                    Boolean res = m_SelectedProbe.LoadProbeFile(fileName);

                    // The load counts as good only when LoadProbeFile returns true and a tip
                    // exists at orientation 0.0; that tip supplies the measured offset and both
                    // diameters shown.
                    TipObject tempTip = m_SelectedProbe.GetSpecificOrientationTip(0.0);
                    if (res && tempTip != null)
                    {
                        _IsProbeCorrupted = false;

                        m_frm.TipOffset_Measured = tempTip.Probe_Offset_Measured;

                        // Display actual offset rather than nominal offset
                        double[] actDirOffset = new double[3];
                        // The form receives a three-element direction offset from the probe rather
                        // than the 0.0 tip's nominal value.
                        m_SelectedProbe.GetProbeDirectionOffset(ref actDirOffset);
                        m_frm.TipOffset_Nominal = actDirOffset;
                        
                        m_frm.NominalTipDiameter = tempTip.Diameter_Nominal;
                        m_frm.ActualTipDiameter = tempTip.Diameter_Measured;
                        m_frm.ProbePocket = m_SelectedProbe.PocketNumber;
                        m_frm.Instructions = m_SelectedProbe.ProbeInstruction;

                        String vectorCompNote = String.Empty;
                        // The calibration text comes from the calibrated tip, which may differ
                        // from the 0.0 tip. It reads as the calibrate-on message, the calibration
                        // type name, a comma and the time, followed on a new line by the vector
                        // compensation note when UseVectorComp is set.
                        tempTip = m_SelectedProbe.GetCalibratedTip();
                        if (tempTip != null)
                        {
                            if (tempTip.UseVectorComp)
                                vectorCompNote = ".\n" + StringRes.MSG_TIP_VECTOR_COMP;
                            m_frm.CalibratedDate = StringRes.MSG_CALIBRATE_ON +" "+ GlobalEnumToString.CalTypeToString[tempTip.TipCalType] + ", "+tempTip.CalibrationTime+ vectorCompNote;
                        }
                        else
                            m_frm.CalibratedDate = StringRes.MSG_PROBE_NOT_CAL;

                      
                    }
                    else
                    {
                        // when file is corrupted, Delete is available, as select will be disabled so that user cannot proceed when there is a corrupted file

                        GuideInfo = StringRes.MSG_CORRUPTED_PROBE_FILE;
                        m_frm.ClearAllInput();
                        _IsProbeCorrupted = true;
                    }
                }
                catch (Exception ex)
                {
                    // when file is corrupted, Delete is available, as select will be disabled so that user cannot proceed when there is a corrupted file
                    GuideInfo = StringRes.MSG_CORRUPTED_PROBE_FILE;
                    m_frm.ClearAllInput();
                    _IsProbeCorrupted = true;

                    // Exceptions are treated like a failed load and are also passed to
                    // Bugout.CreateException.
                    Bugout.CreateException(ex);
                }

                // Runs after both success and failure, so buttons and guide text follow the new
                // selection state.
                TriggerUI();
            }
        }

        private Boolean CanEditorDeleteProbeFile()
        {
            Boolean res = false;
            if (m_SelectedProbe != null)
            {
                // Returns true only for a loaded probe that ProgramsManager does not report as
                // used by a program; a null selection gives false.
                if (!Core.ProgramsManager.IsProbeUsed(m_SelectedProbe))
                {
                    res = true;
                }
            }
            
            return res;
        }
        /// <summary>
        /// refresh tip file
        /// </summary>
        public void RefreshListView()
        {
            // Scans the probe folder and refills the list, then resets inputs, selection and the
            // corrupted flag, so every caller loses the current selection.
            string FilePath = Utilities.NCGUtility.PublicDocPath + ConstantDef.PCD_PROBE_FOLDER;
            m_FileList = Global.CheckFilesInFolder(FilePath, FileType.Probe_File);
            m_frm.RefreshProbeFileList(m_FileList);

            m_frm.ClearAllInput();
            m_SelectedProbe = null;
            _IsProbeCorrupted = false;
        }

        private Boolean CheckProbeHasBeenLoadOK()
        {
            Boolean res = false;
            int currentPocket = -1;
            MachineManager mm = Core.MachineManager;
            mm.GetCurrentTool(ref currentPocket);
            // Compares the machine's current tool pocket with the probe's pocket; for example,
            // current tool pocket 7 and probe pocket 7 gives true. m_SelectedProbe must be set.
            if (currentPocket == m_SelectedProbe.PocketNumber)
            {
                res = true;
            }
            return res;
        }

        /// <summary>
        /// Update command object
        /// </summary>
        /// <param name="isPropertyOnly">Whether only update command properties or update WKO for execute</param>
        /// <returns></returns>
        public override bool UpdateCommand(Boolean isPropertyOnly)
        {
            // Copies the selected probe and the comment into the command and makes it the program
            // manager's learning command; the result is true in every case.
            ProgramsManager pm = ProgramsManager;
            CommandSelectProbe command = (CommandSelectProbe)m_command;
        
            command.ProbeObject = m_SelectedProbe;

            command.Comment = m_frm.Comment;
            pm.LearningCommand = command;

            return true;
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        /// <summary>
        /// Override with an empty body, so status updates requested through it do nothing for this
        /// feature.
        /// </summary>
        public override void UpdateStatusText(baseFeature frm)
        {
        }

        /// <summary>
        /// Override with an empty body: no work offset is reset for a probe selection.
        /// </summary>
        protected override void ResetWorkOffsetToProgram()
        {
        }

        #region Button Operation
        protected override void TriggerUI()
        {
            // Nothing changes before a command exists or while the form has no window handle.
            CommandFeature command = m_command;
            if (command == null)
                return;
            if (m_frm == null || !m_frm.IsHandleCreated)
                return;
            switch (FormButtonType)
            {
                // In auto-type run the button states are left as they are, and no layout refresh
                // happens.
                case eButtonInformationType.eFormButtonAutoTypeRun:
                    break;

                default:
                    // Every button starts enabled and the branches below switch off what the state
                    // forbids, so any button a branch does not mention stays enabled.
                    SetAllButtonsEnabled(true);


                    if (LoadProbeOnly)
                    {                        
                        // Load-only mode needs a probe with a file name, a pocket above zero and a
                        // good load; for example, a probe in pocket 0 falls to the else branch,
                        // where Execute stays disabled.
                        if (m_SelectedProbe != null && !String.IsNullOrEmpty(m_SelectedProbe.FileName) && m_SelectedProbe.PocketNumber > 0 && !_IsProbeCorrupted)
                        {
                            baseCode parent = GetParentForm();
                            // When the parent is CBaseCalibration or CWristHeadCalibration, the
                            // calibrated-tip requirement below is waived.
                            bool isVerifyCalibration = parent is Calibration.CBaseCalibration;
                            if(!isVerifyCalibration)
                                isVerifyCalibration = parent is Calibration.CWristHeadCalibration;
                            
                            if (m_SelectedProbe.GetDefaultTip().IsCalibrated || isVerifyCalibration)
                            {
                                // While the probe is moving, or a monitor is starting or running,
                                // only Cancel is usable.
                                if (command.IsProbeMoving || IsMonitorStart || WaitForMonitorStart)
                                {
                                    searchButtonBy(eButtonNames.Probe.ToString()).Enabled = false;
                                    searchButtonBy(eButtonNames.NewProbe.ToString()).Enabled = false;
                                    searchButtonBy(eButtonNames.EditProbe.ToString()).Enabled = false;
                                    searchButtonBy(eButtonNames.Delete.ToString()).Enabled = false;
                                    searchButtonBy(eButtonNames.Apply.ToString()).Enabled = false;
                                    searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;
                                    searchButtonBy(eButtonNames.Execute.ToString()).Enabled = false;
                                }
                                else
                                {
                                    searchButtonBy(eButtonNames.Probe.ToString()).Enabled = true;
                                    searchButtonBy(eButtonNames.NewProbe.ToString()).Enabled = true;

                                    searchButtonBy(eButtonNames.EditProbe.ToString()).Enabled = CanEditorDeleteProbeFile();
                                    searchButtonBy(eButtonNames.Delete.ToString()).Enabled = CanEditorDeleteProbeFile();

                                    // Apply stays off in load-only mode; Execute loads the probe
                                    // without adding a program node.
                                    searchButtonBy(eButtonNames.Apply.ToString()).Enabled = false;
                                    searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = false;
                                    searchButtonBy(eButtonNames.Execute.ToString()).Enabled = true;

                                    GuideInfo = StringRes.MSG_LOAD_PROBE_ONLY;
                                }
                            }
                            else
                            {
                                // Uncalibrated probe outside a calibration parent: it can still be
                                // reselected, and edited or deleted when unused, but not loaded.
                                searchButtonBy(eButtonNames.NewProbe.ToString()).Enabled = false;

                                searchButtonBy(eButtonNames.EditProbe.ToString()).Enabled = CanEditorDeleteProbeFile();
                                searchButtonBy(eButtonNames.Delete.ToString()).Enabled = CanEditorDeleteProbeFile();

                                searchButtonBy(eButtonNames.Apply.ToString()).Enabled = false;
                                searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = false;
                                searchButtonBy(eButtonNames.Execute.ToString()).Enabled = false;

                                GuideInfo = StringRes.MSG_PROBE_NOT_CAL;
                            }
                        }
                        else
                        {
                            // No usable probe: New and Edit stay enabled, Probe needs list
                            // entries, and Delete depends on the probe being unused.
                            searchButtonBy(eButtonNames.Delete.ToString()).Enabled = CanEditorDeleteProbeFile();
                            searchButtonBy(eButtonNames.Apply.ToString()).Enabled = false;
                            searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = false;
                            searchButtonBy(eButtonNames.Execute.ToString()).Enabled = false;


                            searchButtonBy(eButtonNames.Probe.ToString()).Enabled = m_frm.ProbeCount > 0;
                            // The guide text changes only when a probe with a file name and pocket
                            // is selected; otherwise the previous text stays.
                            if (m_SelectedProbe != null && !String.IsNullOrEmpty(m_SelectedProbe.FileName)
                                && m_SelectedProbe.PocketNumber > 0)
                            {
                                if (m_frm.ProbeCount > 0)
                                {
                                    GuideInfo = StringRes.MSG_SELECT_PROBE;
                                }
                                else
                                {
                                    GuideInfo = StringRes.MSG_NEW_PROBE;
                                }
                            }
                            
                        }
                    }
                    else
                    {
                        // Normal mode accepts any non-corrupted probe with a file name; the pocket
                        // is checked later, in Apply.
                        if (m_SelectedProbe != null && !String.IsNullOrEmpty(m_SelectedProbe.FileName) && !_IsProbeCorrupted)
                        {
                            // Same motion rule as load-only mode: only Cancel while moving or
                            // monitoring.
                            if (command.IsProbeMoving || IsMonitorStart || WaitForMonitorStart)
                            {
                                searchButtonBy(eButtonNames.Probe.ToString()).Enabled = false;
                                searchButtonBy(eButtonNames.NewProbe.ToString()).Enabled = false;
                                searchButtonBy(eButtonNames.EditProbe.ToString()).Enabled = false;
                                searchButtonBy(eButtonNames.Delete.ToString()).Enabled = false;
                                searchButtonBy(eButtonNames.Apply.ToString()).Enabled = false;
                                searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;
                                searchButtonBy(eButtonNames.Execute.ToString()).Enabled = false;
                            }
                            else
                            {
                                //Apply & Return button always enabled in create command mode (even some controller may check the 
                                //taster DI in CL macro because controller will use different command according to this value)
                                searchButtonBy(eButtonNames.Probe.ToString()).Enabled = true;
                                searchButtonBy(eButtonNames.NewProbe.ToString()).Enabled = true;

                                searchButtonBy(eButtonNames.EditProbe.ToString()).Enabled = CanEditorDeleteProbeFile();
                                searchButtonBy(eButtonNames.Delete.ToString()).Enabled = CanEditorDeleteProbeFile();

                                // Create mode allows both Apply and Execute whatever the
                                // calibration state.
                                if (EditingStatus == FormStatus.eCreate)
                                {
                                    searchButtonBy(eButtonNames.Apply.ToString()).Enabled = true;
                                    searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = false;
                                    searchButtonBy(eButtonNames.Execute.ToString()).Enabled = true;
                                    GuideInfo = StringRes.MSG_LOAD_PROBE;
                                }
                                else if (EditingStatus == FormStatus.eEdit)
                                {
                                    // Edit mode blocks New. Apply is enabled only when the default
                                    // tip is calibrated, so an uncalibrated probe cannot be
                                    // written into the existing command, though Execute remains
                                    // available.
                                    searchButtonBy(eButtonNames.NewProbe.ToString()).Enabled = false;

                                    searchButtonBy(eButtonNames.EditProbe.ToString()).Enabled = CanEditorDeleteProbeFile();
                                    searchButtonBy(eButtonNames.Delete.ToString()).Enabled = CanEditorDeleteProbeFile();

                                    searchButtonBy(eButtonNames.Execute.ToString()).Enabled = true;
                                    if (!m_SelectedProbe.GetDefaultTip().IsCalibrated)
                                    {
                                        searchButtonBy(eButtonNames.Apply.ToString()).Enabled = false;
                                        searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = false;
                                        GuideInfo = StringRes.MSG_PROBE_CAN_NOT_ADD;
                                    }
                                    else
                                    {
                                        searchButtonBy(eButtonNames.Apply.ToString()).Enabled = true;
                                        searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = false;
                                        searchButtonBy(eButtonNames.Execute.ToString()).Enabled = true;
                                        GuideInfo = StringRes.MSG_PROBE_CONFIRM_OR_EXECUTE;
                                    }

                                }

                            }
                        }
                        else
                        {
                            // No usable probe: Edit, Delete, Apply, Cancel and Execute are off,
                            // while New stays enabled from SetAllButtonsEnabled.
                            searchButtonBy(eButtonNames.EditProbe.ToString()).Enabled = false;
                            searchButtonBy(eButtonNames.Delete.ToString()).Enabled = false;
                            searchButtonBy(eButtonNames.Apply.ToString()).Enabled = false;
                            searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = false;
                            searchButtonBy(eButtonNames.Execute.ToString()).Enabled = false;


                            searchButtonBy(eButtonNames.Probe.ToString()).Enabled =  m_frm.ProbeCount>0;
                            // Covers a null selection or a probe whose load failed; when the list
                            // has entries, a corrupted file re-enables Delete so it can be
                            // removed.
                            if (m_SelectedProbe == null || !String.IsNullOrEmpty(m_SelectedProbe.FileName))
                            {
                                if (m_frm.ProbeCount > 0)
                                {
                                    if (_IsProbeCorrupted)
                                    {
                                        searchButtonBy(eButtonNames.Delete.ToString()).Enabled = true;
                                        GuideInfo = StringRes.MSG_CORRUPTED_PROBE_FILE;
                                    }
                                    else
                                    {
                                        GuideInfo = StringRes.MSG_SELECT_PROBE;
                                    }
                                }
                                else
                                {
                                    // An empty list prompts the user to create a new probe.
                                    GuideInfo = StringRes.MSG_NEW_PROBE;
                                }
                            }
                        }
                    }

                    // Pushes the enabled states into the visible button layout after each
                    // default-case evaluation.
                    RefreshButtonLayout(false);
                    break;
            }
        }

        protected override void LearnCompleted()
        {
            // Stops the feature timer and marks the form learned before the program is changed.
            this.WindowsTimer.Stop();
            m_myFeature.m_bLearnCompleted = true;

            if (m_isNeedAddtoProgram)
            {
                // When the program's last command is already a probe selection, the new command
                // takes its display name and the old one is deleted, so consecutive selections end
                // up as one node.
                Program p = ProgramsManager.GetCurrentProgram();

                if (p.LastCommand != null)
                {
                    if (p.LastCommand.Type == CommandType.Commandprobe_Selection)
                    {
                        m_command.DisplayName = p.LastCommand.DisplayName;
                        DeleteFeature(p.LastCommand);
                    }
                }
                programViewObj.AddNode(m_command, this);
            }


            m_frm.m_bLearnCompleted = false;

            AfterLearnCompleted();

            // The selected probe becomes Core's active TipManager and its file name is saved as
            // the default probe, in both modes and whether or not a node was added.
            Core.TipManager = m_SelectedProbe;
            Core.DefaultSetting.LastUsedProbeFileName = Core.TipManager.FileName;
            Core.DefaultSetting.SaveDefaultProbe();

            // Only create mode closes the feature: it clears Core, closes the command, disables
            // the timer and reopens the parent form.
            if (EditingStatus == FormStatus.eCreate)
            {
                Core.Clear();
                if (m_command != null)
                    m_command.CloseCommand();
                baseCode parent = null;

                this.WindowsTimer.Enabled = false;

                parent = GetParentForm();
                // The two calibration parents also refresh their probe display after being shown;
                // the other listed parents are only shown again, the same as the fallback.
                if (parent is Calibration.CBaseCalibration)
                {
                    parent.ShowForm(null);
                    (parent as Calibration.CBaseCalibration).UpdateProbeInfoOnScreen();
                }
                else if (parent is Calibration.CWristHeadCalibration)
                {
                    parent.ShowForm(null);
                    ((Calibration.CWristHeadCalibration)parent).UpdateProbeInfoOnScreen();
                }
                else if(parent is Calibration.CRotTableCalibration)
                {
                    parent.ShowForm(null);  
                }
                else if (parent is NCLiteUI.Code.WorkOffset.CSetWorkOffsetBase)
                {
                    parent.ShowForm(null);
                }
                else if (parent is NCLiteUI.Code.SetMachine.SetToolLength)
                {
                    parent.ShowForm(null);
                }
                else
                {
                    parent = GetParentForm();
                    parent.ShowForm(null);
                }

                if (parent != null && m_FeatFrame != null)
                    m_FeatFrame.Feature_OpenNewFormNotify(parent);

                // The feature is destroyed only after the parent has been reopened and announced,
                // and a recovery file is written afterwards.
                this.Destroy();

                Global.CreateRecoveryFile();
            }
        }
        #endregion
    }
}
