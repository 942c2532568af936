/*
 * Lets the user choose which spindle a program command uses, and shows a live list of clients
 * connected to the machine server. CMTMConnection fills its list from the server, refills it on
 * each connection-change notice from the mediator, and unregisters when destroyed. CSelectSpindle
 * must get CreateForm before ShowForm, because ShowForm uses the form CreateForm makes. ShowForm
 * then loads or creates a select-spindle command. Applying the choice can be blocked until the
 * spindle's wrist and rotary table are calibrated. Once applied, the choice is written to the
 * command, the program view, the default settings, the macros and the probe setup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Runtime.InteropServices;
using Utility.NC.Metrology;
using CommandType = Utility.NC.Metrology.CommandType;
using Kinematics;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteUI.Forms;
using NCLiteUI.Code.Calibration;

namespace NCLiteUI.Code
{
    /// <summary>
    /// Screen page that lists connected users; it keeps the list current through mediator notices
    /// while it is shown.
    /// </summary>
    class CMTMConnection : baseCode
    {
        internal CMTMConnection()
        {
        }

        /// <summary>
        /// A form is kept between shows and replaced only when none exists or its window handle has
        /// not been created.
        /// </summary>
        Form_MTMConnection m_frm = null;

        public override void ShowForm(baseCode pParent)
        {
            base.ShowForm(pParent);
            // A form whose handle has not been created, for example one that was closed and
            // disposed by Destroy, is replaced with a new instance.
            if (m_frm == null || m_frm.IsHandleCreated == false)
            {
                m_frm = new Form_MTMConnection();
            }

            m_frm.Show();
            
            TriggerUI(false, String.Empty);

            // Each change notice calls OnMTMConnectsChanged, which reloads the list. Destroy
            // removes this registration through UnRegisterObject.
            MvvmBase.Mediator.Instance.Register((object)Garrolor.Software.NCGage.HelperLib.StatusNotificationKeys.MTMConnectionChanged, this.OnMTMConnectsChanged);

            // Fills the list once so it is populated before any change notice arrives.
            RefreshUsers();
        }

        private void TriggerUI(bool bOkay, string errMsg)
        {
        }
        protected override void InitializeIcons()
        {
            SetupFormIcons(new ButtonDefinition[] {
                new ButtonDefinition(eButtonNames.Help.ToString(), ImageResource.IconResource.HELP, eButtonType.eHelp, "", ViewHelp_Click),
                new ButtonDefinition(eButtonNames.Return.ToString(), ImageResource.IconResource.Return_96, eButtonType.eReturn,  GlobalResource.StringRes.PCD_RETURN, Return_Click)});
            // Custom Icons
            CustomizeIcons();
        }

        private eEventType ViewHelp_Click()
        {
            ShowHelp();
            return eEventType.eNone;
        }
        protected override eEventType Return_Click()
        {
            // Destroy runs first, so the mediator registration and this form are gone before the
            // parent page is shown again.
            Destroy();
            baseCode pEditProg = GetParentForm();
            pEditProg.ShowForm(null);
            OpenNewFormNotify(pEditProg);

            return eEventType.eNone;
        }

        private void RefreshUsers()
        {
            // Takes the current set of users from the machine server; the form's list is replaced
            // with this set on each refresh.
            List<NCLiteCore.Grpc.UserConnections> aliveUsers = NCLiteCore.Core.MachineGrpcServer.GetUsers();
            this.m_frm.RefreshList(aliveUsers);
        }

        private void OnMTMConnectsChanged(object obj)
        {
            RefreshUsers();
        }

        #region abstract functions
        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        public override void Destroy()
        {
            // Removes every mediator registration of this object, including the one added in
            // ShowForm.
            MvvmBase.Mediator.Instance.UnRegisterObject(this);

            if (m_frm != null)
            {
                m_frm.Close();
                m_frm.Dispose();
            }
        }
        #endregion
    }

    /// <summary>
    /// Page for creating or editing a select-spindle command. Its form holds the chosen spindle
    /// type, which is copied into the command and the global settings when the change is applied.
    /// </summary>
    class CSelectSpindle : MeasureFeature
    {
        public CSelectSpindle()
        {
            m_cmdType = CommandType.eSelectSpindle;
        }

        Forms.Form_SelectSpindle m_frm = null;
        GlobalManager m_globalManager = Core.GlobalManager;
        /// <summary>
        /// When true, a spindle may be applied only once both its wrist and its rotary table are
        /// calibrated. ShowForm clears it when the parent is the calibration menu, and nothing
        /// shown here sets it back.
        /// </summary>
        bool m_checkWristCal = true;

        protected override void InitializeIcons()
        {
            ButtonDefinition pStartButton = null;

            pStartButton = new ButtonDefinition(eButtonNames.SelectSpindle.ToString(), ImageResource.IconResource.SPINDLE_SELECTION, eButtonType.eCommon, GlobalResource.StringRes.PCD_TITLE_SELECT_SPINDLE, SpindleType_Click);
            SetupFormIcons(new ButtonDefinition[] {
                pStartButton,
                new ButtonDefinition(eButtonNames.ApplyChange.ToString(), ImageResource.IconResource.Setup_applyChanges_96, eButtonType.eApplyChange,  GlobalResource.StringRes.PCD_APPEND_COMMAND_TO_END, ApplyChange_Click),
                new ButtonDefinition(eButtonNames.Help.ToString(), ImageResource.IconResource.HELP, eButtonType.eHelp, "", ViewHelp_Click),
                new ButtonDefinition(eButtonNames.Return.ToString(), ImageResource.IconResource.Return_96, eButtonType.eReturn, GlobalResource.StringRes.PCD_RETURN, Return_Click)});

            CustomizeIcons();
        }

        #region Icon Events
        private eEventType SwitchFocus_Click()
        {
            if (m_bTreeFocused == false)
            {
                programViewObj.get_TreeViewObj().SetFocus();
            }
            else
            {
                m_frm.SetDefaultFocus();
            }
            m_bTreeFocused = !m_bTreeFocused;
            return eEventType.eNone;
        }
        private eEventType StartMeasure_Click()
        {
            return eEventType.eNone;
        }
        /// <summary>
        /// Checks calibration, then either updates an existing command (edit) or adds a new one
        /// (create). In both cases it stores the chosen spindle globally and hands control to the
        /// parent page.
        /// </summary>
        private eEventType ApplyChange_Click()
        {
            baseCode pParentForm = null;

            // Jump to measure command if spindle is selected and wrist is calibrated
            bool isSelectSpdlAndCalibrate = m_checkWristCal ? Core.MachineManager.IsWristCalibrated(m_frm.SelectedSpindleType) : true;
            // The rotary table is queried only if the wrist passed. For example, wrist calibrated
            // but rotary table not gives false, and a cleared m_checkWristCal gives true without
            // any query.
            isSelectSpdlAndCalibrate = m_checkWristCal ? (isSelectSpdlAndCalibrate ? Core.MachineManager.IsRotaryTableCalibrated(m_frm.SelectedSpindleType) : false) : true;

            // Offline mode skips the calibration block, so an uncalibrated spindle can still be
            // applied when no machine is attached.
            if (!isSelectSpdlAndCalibrate && !Core.GlobalManager.OfflineMode)
            {
                UpdateInternalGuideMsg(GlobalResource.StringRes.PCD_MSG_WRIST_OF_SELECTED_SPINDLE_NOT_CALIBRATED);
                return eEventType.eNone;
            }
            else //default process
            {
                // In edit mode nothing is saved unless the spindle differs from the stored one;
                // either way the page closes through FormClosed.
                if (this.EditingStatus == FormStatus.eEdit)
                {
                    if (m_globalManager.SaveSpindleType != m_frm.SelectedSpindleType)
                    {
                        // The command is updated before UpdateNode, so the program tree shows the
                        // new spindle.
                        UpdateCommand(false);
                        programViewObj.UpdateNode(this);

                        if (Utilities.NCGUtility.OEM == Utility.NC.Metrology.eOEMType.eTaldemexLogistics)
                        {
                            //In Billet Mode, program should be replan with command to pre-validate.
                            NCLiteCore.Program currentProg = ProgramsManager.GetCurrentProgram();
                            // For this OEM the command after this one is deleted, provided the
                            // program allows its removal, so that the program is planned again.
                            if (currentProg.IsRemoveAllowed(((Command)this.m_command).NextCommand))
                            {
                                this.DeleteFeature(((Command)this.m_command).NextCommand);
                            }
                        }

                        // The default spindle is saved and the global copy updated before the
                        // macros and probe file are loaded for that same spindle.
                        Core.DefaultSetting.SaveDefaultSpindle(m_frm.SelectedSpindleType);
                        m_globalManager.SaveSpindleType = m_frm.SelectedSpindleType;

                        if (Utilities.NCGUtility.OEM == Utility.NC.Metrology.eOEMType.eTaldemexLogistics)
                        {
                            m_globalManager.CopyMacro(m_frm.SelectedSpindleType);                            
                            Core.MachineManager.SetSpindleType();
                            Global.CreateRecoveryFile();
                            Core.DefaultSetting.LoadProbeFileInfo(m_frm.SelectedSpindleType);
                            Core.ProgramsManager.AddDefaultProbe();
                        }
                    }
                    pParentForm = FormClosed();
                }
                else
                {
                    // In create mode the command is filled, added to the program view, and the
                    // running operation is aborted before the command is closed.
                    UpdateCommand(false);
                    programViewObj.AddNode(this.m_command, this);

                    Core.Abort();

                    if (this.m_command != null)
                        ((Command)this.m_command).CloseCommand();
                    // If a Exception occured, WindowsTimer can not be enabled to false. 
                    // So probe spin will not spin. Also MTMConnectionTimer too.
                    this.WindowsTimer.Enabled = false;
                    // In create mode these settings steps run for every OEM, unlike edit mode,
                    // where most of them run only for one OEM.
                    Core.DefaultSetting.SaveDefaultSpindle(m_frm.SelectedSpindleType);
                    m_globalManager.SaveSpindleType = m_frm.SelectedSpindleType;
                    m_globalManager.CopyMacro(m_frm.SelectedSpindleType);

                    Core.MachineManager.SetSpindleType();
                    Global.CreateRecoveryFile();
                    // Only that OEM loads probe file info for the chosen spindle; every other OEM
                    // loads it for the five-axis spindle.
                    if (Utilities.NCGUtility.OEM == Utility.NC.Metrology.eOEMType.eTaldemexLogistics)
                        Core.DefaultSetting.LoadProbeFileInfo(m_frm.SelectedSpindleType);
                    else
                        Core.DefaultSetting.LoadProbeFileInfo(eSpindleType.eFIVEAXIS_SPINDLE);
                    Core.ProgramsManager.AddDefaultProbe();

                    // After creation the parent menu is shown directly and becomes the page
                    // announced to the feature frame.
                    baseCode pProgMenu = GetParentForm();
                    pProgMenu.ShowForm(null);
                    pParentForm = pProgMenu;
                }

                // The feature frame is told about the new page, and this page destroyed, only when
                // both a parent page and a frame exist.
                if (pParentForm != null && m_FeatFrame != null)
                {
                    m_FeatFrame.Feature_OpenNewFormNotify(pParentForm);
                    Destroy();
                }

                return eEventType.eNone;
            }
        }
        private eEventType Cancel_Click()
        {
            return eEventType.eNone;
        }
        private eEventType ViewHelp_Click()
        {
            ShowHelp();
            return eEventType.eNone;
        }
        protected override eEventType Return_Click()
        {
            // Leaves without applying. From an edit-program or measure page the parent is resolved
            // through FormClosed; from any other parent, that parent is simply shown again.
            baseCode pParent = GetParentForm();

            EditProgram pEditPage = pParent as EditProgram;
            NCLiteUI.Code.CMeasure pMeasPage = pParent as NCLiteUI.Code.CMeasure;
            if (pEditPage != null || pMeasPage != null)
            {
                pParent = FormClosed();
            }
            else
            {
                pParent.ShowForm(null);
            }

            if (pParent != null && m_FeatFrame != null)
            {
                m_FeatFrame.Feature_OpenNewFormNotify(pParent);
            }

            // Destroy runs whichever parent was chosen, and eButtonChanged tells the caller the
            // button set changed.
            Destroy();
            return eEventType.eButtonChanged;
        }

        protected override eEventType ButtonYes_Click()
        {
            eEventType rEvent = eEventType.eButtonChanged;

            return rEvent;
        }
        protected override eEventType ButtonNo_Click()
        {
            eEventType rEvent = eEventType.eButtonChanged;

            return rEvent;
        }
        #endregion
        #region abstract functions
        public override string getTitle()
        {
            return GlobalResource.StringRes.PCD_TITLE_SELECT_SPINDLE;
        }

        public override System.Drawing.Image getIcon()
        {
            return m_frm.getIconImage();
        }

        public override string getDefaultGuide()
        {
            return "";
        }

        /// <summary>
        /// Builds the form once, registers it as the feature form and subscribes to its
        /// spindle-change event. It must run before ShowForm, which calls m_frm.Show.
        /// </summary>
        public override void CreateForm()
        {
            if (m_frm == null || m_frm.IsHandleCreated == false)
            {
                m_frm = new Forms.Form_SelectSpindle();
                m_myFeature = m_frm;
                CreateFormEvent();
                m_frm.frmEventSpindleChange = m_frm_gEventSpindleChange;
            }
        }
        /// <summary>
        /// Applies the same wrist and rotary-table test as ApplyChange_Click to each new selection,
        /// so ApplyChange is disabled while an uncalibrated spindle is selected online.
        /// </summary>
        void m_frm_gEventSpindleChange(object sender)
        {
            bool isSpindleSelected = m_checkWristCal ? Core.MachineManager.IsWristCalibrated(m_frm.SelectedSpindleType) : true;
            isSpindleSelected = m_checkWristCal ? (isSpindleSelected ? Core.MachineManager.IsRotaryTableCalibrated(m_frm.SelectedSpindleType) : false) : true;

            if (!isSpindleSelected && !Core.GlobalManager.OfflineMode)
            {
                UpdateInternalGuideMsg(GlobalResource.StringRes.PCD_MSG_WRIST_OF_SELECTED_SPINDLE_NOT_CALIBRATED);
                EnableButton(eButtonNames.ApplyChange.ToString(), false);
            }
            else
            {
                UpdateInternalGuideMsg(GlobalResource.StringRes.MSG_SELECT_SPINDLE_EDIT);
                EnableButton(eButtonNames.ApplyChange.ToString(), true);
            }
            // The button layout is redrawn after the enable state changes.
            RefreshButtonLayout(false);
        }
        public override void ShowForm(baseCode pParent)
        {
            base.ShowForm(pParent);

            Code.Calibration.CalibrationMenu pCalMenu = pParent as Code.Calibration.CalibrationMenu;
            // Opening from the calibration menu turns off the calibration requirement, since that
            // menu is where the spindle is calibrated.
            if (pCalMenu != null)
                m_checkWristCal = false;

            m_frm.Show();
            if (this.EditingStatus == FormStatus.eEdit)
            {
                // In edit mode the form starts on the command's stored spindle; in create mode a
                // new command is made instead.
                CommandSelectSpindle pCmd = (CommandSelectSpindle)EditingCommand;
                if (pCmd != null)
                {
                    m_frm.SelectedSpindleType = ((Command)pCmd).SelectedSpindle;
                }
            }
            else
                CreateCommand(false);
            TriggerUI();
        }

        private void CancelAndBackToStart()
        {
            this.CancelExecuting();
            this.EnableUIControls(true);
            m_frm.m_bLearnCompleted = false;
            m_frm.CheckNominalAvailable();
            TriggerUI();
        }

        /// <summary>
        /// Toggles between two types: five-axis becomes the other spindle, and any other type
        /// becomes five-axis. For example, pressing twice from five-axis returns to five-axis.
        /// </summary>
        protected eEventType SpindleType_Click()
        {
            Forms.Form_SelectSpindle pFrm = this.m_frm as Forms.Form_SelectSpindle;
            if (pFrm != null)
            {
                if (pFrm.SelectedSpindleType == eSpindleType.eFIVEAXIS_SPINDLE)
                {
                    pFrm.SelectedSpindleType = eSpindleType.eTALDEMEX_SPINDLE;
                }
                else
                {
                    pFrm.SelectedSpindleType = eSpindleType.eFIVEAXIS_SPINDLE;
                }
            }

            return eEventType.eNone;
        }

        /// <summary>
        /// Registers the command as the program manager's learning command, then copies the form's
        /// selected spindle into it. It always returns true.
        /// </summary>
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            ProgramsManager proMgr = this.get_ProgramsManager();
            CommandSelectSpindle pCmd = (CommandSelectSpindle)this.m_command;
            proMgr.LearningCommand = pCmd;

            ((Command)this.m_command).SelectedSpindle = m_frm.SelectedSpindleType;
            return true;
        }
        protected override void LearnCompleted()
        {

        }
        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        /// <summary>
        /// Does nothing until the form exists and has a handle. Help is always enabled, and Return
        /// is enabled in create and edit mode unless the probe is moving or monitoring has started
        /// or is about to start.
        /// </summary>
        protected override void TriggerUI()
        {
            if (m_frm == null)
                return;
            if (!m_frm.IsHandleCreated)
                return;
            CommandFeature curCmd = this.m_command;

            searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;
            if (this.EditingStatus == FormStatus.eCreate)
            {
                EnableButton(eButtonNames.Return.ToString(), true);
            }
            else if (this.EditingStatus == FormStatus.eEdit)
            {
                EnableButton(eButtonNames.Return.ToString(), true);
                GuideInfo = GlobalResource.StringRes.MSG_SELECT_SPINDLE_EDIT;
            }

            if ((curCmd != null && curCmd.IsProbeMoving == true) || this.IsMonitorStart == true || this.WaitForMonitorStart == true)
            {
                EnableButton(eButtonNames.Return.ToString(), false);
            }

            // A failure while laying out buttons is written to the console and reported, not
            // passed to the caller.
            try
            {
                RefreshButtonLayout(false);
            }
            catch (Exception pExc)
            {
                System.Console.WriteLine("Annoying exception was caught: " + pExc.Message);
                Garrolor.Software.NCGage.HelperLib.Bugout.CreateException(pExc);
            }
        }
        /// <summary>
        /// Only the form's own controls are switched; the page's buttons are handled by TriggerUI.
        /// </summary>
        protected override void EnableUIControls(bool bEnabled)
        {
            if (m_frm != null)
            {
                m_frm.EnableControls(bEnabled);
            }
        }
        #endregion
    }
}
