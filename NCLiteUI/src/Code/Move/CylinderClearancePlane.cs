/*
 * Drives the cylinder clearance plane command screen: it binds a Cylinder_Clearance_Plane form to
 * a command of type Move_CircleClearancePlane and lets the height and diameter be learned from the
 * machine or typed in. The form's delegates are wired in CreateForm, and the command's trigger
 * callback copies learned height and diameter back into the form. UpdateCommand moves form values
 * into the command before Apply. Learning also draws a graphic help for the default face, which is
 * read from the global manager each time the icons are set up. Deleting goes through a yes/no
 * prompt whose Yes handler enforces placement rules before anything is removed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HelperLib.Constant;
using Utility.NC.Metrology;
using Utilities.EventArgs;
using Utilities;
using NCLiteCore;
using NCLiteCore.Commands.Move;
using NCLiteCore.Commands;
using NCLiteUI.Forms.Move;
using ImageResource;
using GlobalResource;

namespace NCLiteUI.Code.Move
{
	public class CylinderClearancePlane : MeasureFeature
	{
        #region Private Data

        private Cylinder_Clearance_Plane m_frm = null;

        #endregion

        #region Create and Initialize
        public CylinderClearancePlane()
        {
            m_cmdType = Utility.NC.Metrology.CommandType.Move_CircleClearancePlane;
        }

        public override Control getForm()
        {
            return m_frm;
        }

        ~CylinderClearancePlane()
        {
            // no more operation，no memory hold on this class
        }

        protected override void InitializeIcons()
        {
            GlobalManager managerObj = NCLiteCore.Core.GlobalManager;
            // m_Face is refreshed here, so it is set before FeatureLearnStart or Cancel_Click pass
            // it to InitGraphicHelp.
            m_Face = managerObj.DefaultFace;

            // No Execute button is registered, so TriggerUI never looks one up for this screen.
            SetupFormIcons(new ButtonDefinition[]
                {
                    new ButtonDefinition(eButtonNames.RemovePoint.ToString().ToString(), ImageResource.IconResource.RemovePoint_74, eButtonType.eCommon, StringRes.PCD_REMOVE_POINT, new ButtonDefinition.EventClick(RemovePoint_Click)),
                    
                    new ButtonDefinition(eButtonNames.ReadPoint.ToString().ToString(), ImageResource.IconResource.ReadPoint_74, eButtonType.eCommon, StringRes.PCD_READ_POINT, new ButtonDefinition.EventClick(ReadPoint_Click)),
                            
                    new ButtonDefinition(eButtonNames.Delete.ToString().ToString(), ImageResource.IconResource.Program_delete_96, eButtonType.eCommon, StringRes.PCD_DEL_CURRENT_COMMAND, new ButtonDefinition.EventClick(Delete_Click)),
                
                    new ButtonDefinition(eButtonNames.ApplyChange.ToString().ToString(), ImageResource.IconResource.Setup_applyChanges_96, eButtonType.eDebut, StringRes.PCD_APPEND_COMMAND_TO_END, new ButtonDefinition.EventClick(ApplyChange_Click)),

                    new ButtonDefinition(eButtonNames.Cancel.ToString().ToString(), ImageResource.IconResource.Program_cancel_96, eButtonType.eGrouped, StringRes.PCD_CANCEL_ALL, new ButtonDefinition.EventClick(Cancel_Click)),
           
                    new ButtonDefinition(eButtonNames.Help.ToString().ToString(), ImageResource.IconResource.HELP, eButtonType.eHelp, string.Empty, new ButtonDefinition.EventClick(ViewHelp_Click)),
                
                    new ButtonDefinition(eButtonNames.Return.ToString().ToString(), ImageResource.IconResource.Return_96, eButtonType.eReturn, StringRes.PCD_RETURN, new ButtonDefinition.EventClick(Return_Click)),
                });
            CustomizeIcons();
        }

        #endregion

        #region Event Handlers (icons on panel)

        private eEventType ReadPoint_Click()
        {
            m_command.Trigger();
            // After reading a point, the graphic help is redrawn with true; RemovePoint_Click
            // redraws it with false.
            DrawMeasureFeatureGraphicHelp(true);
            return eEventType.eNone;
        }

        private eEventType RemovePoint_Click()
        {
            m_command.RemovePoint();
            // Removing a point makes the learn incomplete again, so the form flag is cleared and
            // the nominal check is repeated.
            m_frm.m_bLearnCompleted = false;
            DrawMeasureFeatureGraphicHelp(false);
            m_frm.CheckNominalAvailable();
            return eEventType.eNone;
        }
        
        //BEGIN-Tab Order-20130901-add keyboard accessor to UI by Tab key
        private eEventType SwitchFocus_Click()
        {
            // Tab-key handler that swaps focus between the program tree and the form, flipping
            // m_bTreeFocused each time.
            if (!m_bTreeFocused)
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
        //END-Tab Order-20130901-add keyboard accessor by Tab key

        private eEventType Delete_Click()
        {
            // The delete prompt is built only when a feature frame exists; the answer is handled
            // by ButtonYes_Click or ButtonNo_Click.
            if (m_FeatFrame != null)
            {
                GuideInfo = StringRes.MSG_DELETE_COMMAND;

                m_operation = OperationType.Delete;

                CreateInformationQueryButtons(eButtonInformationType.eYesNo, StringRes.PCD_CONFIRM_DELETE, StringRes.PCD_CANCEL_DELETE);    
            }

            return eEventType.eButtonChanged;
        }

        private eEventType ApplyChange_Click()
        {
            CommandTestFailure testOutput = CommandTestFailure.eNone;
            baseCode nextUI = null;   // the UI code object to be switched to.
            // If validation fails no next UI is chosen, so the screen stays open.
            if (m_frm.ValidateInputs(true))
            {
                UpdateCommand(false);

                // Create mode adds the command, closes it, writes a recovery file and moves to the
                // default UI.
                if (EditingStatus == FormStatus.eCreate)//create mode, add new node to program tree.
                {
                    isInsertAllowed = false;

                    MakeNewFeature();// out put recovery file for this temporary command

                    if (m_command != null) m_command.CloseCommand();
                    Global.CreateRecoveryFile();// out put recovery file for this command
                    nextUI = Global.gDefaultUI;
                    nextUI.ShowForm(null);
                    
                }
                else if (EditingStatus == FormStatus.eEdit)// editing mode, update node in program tree
                {
                    // Edit mode checks the parameters first; on failure the error is shown and the
                    // method returns without updating the tree node.
                    if ((testOutput = m_command.TestParameters(CommandTestStage.ePromptInput)) != CommandTestFailure.eNone)
                    {
                        UpdateInternalGuideMsg(Global.ReportParameterTestError(testOutput));
                        return eEventType.eNone;
                    }

                    programViewObj.UpdateNode(this);
                    nextUI = FormClosed();
                }
            }

            // The frame is told about the next screen before Destroy tears this one down.
            if (nextUI != null && m_FeatFrame != null)//have back ground form
            {
                m_FeatFrame.Feature_OpenNewFormNotify(nextUI);
                Destroy();
            }

            return eEventType.eNone;
        }

        private eEventType Cancel_Click()
        {
            // Cancelling resets the graphic help for this command type and face before the learn
            // state is reset.
            InitGraphicHelp(m_command.Type, m_Face);
            BacktoOriginal();
           
            return eEventType.eNone;
        }

        private eEventType ViewHelp_Click()
        {
            ShowHelp();
            return eEventType.eNone;
        }

        protected override eEventType Return_Click()
        {
            // Destroy runs even when there is no frame to notify.
            baseCode nextUI = FormClosed();
            if (m_FeatFrame != null)
                m_FeatFrame.Feature_OpenNewFormNotify(nextUI);
            Destroy();
            return eEventType.eNone;
        }

        //iButton yes-click handler
        protected override eEventType ButtonYes_Click()
        {
            // After either answer the normal icon set is restored and eButtonChanged makes the
            // panel redraw.
            eEventType resetPanel = eEventType.eButtonChanged;
            //change buttons
            InitializeIcons();
            if (EditingStatus == FormStatus.eCreate)
            {
                // In create mode the confirmed delete removes the previously learned command;
                // m_preCommand is cleared whether or not the delete worked, with a message shown
                // if it failed.
                if (m_preCommand != null)
                {
                    if (!DeleteFeature(m_preCommand))
                    {
                        GuideInfo = StringRes.MSG_REMOVE_COMMAND;
                    }
                    m_preCommand = null;
                }
            }
            else if (EditingStatus == FormStatus.eEdit)
            {
                if (m_command != null)
                {
                    Program currentProgram = ProgramsManager.GetCurrentProgram();
                    // In edit mode the command is deleted only if the program allows it and its
                    // index is above 1; at index 1 or lower the top-plane message is shown
                    // instead, and a refused removal shows the message about commands that depend
                    // on it.
                    if (currentProgram.IsRemoveAllowed(m_command))
                    {
                        if (1 < currentProgram.GetCommandIndex(m_command))
                        {
                            DeleteFeature(m_command);
                        }
                        else
                        {
                            GuideInfo = StringRes.MSG_REMOVE_TOP_CLP;
                        }
                    }
                    else
                    {
                        GuideInfo = StringRes.MSG_REMOVE_CLP_WITH_CMDS;
                    }
                }
            }
         
            return resetPanel;
        }

        //iButton no-click handler
        protected override eEventType ButtonNo_Click()
        {
            eEventType resetPanel = eEventType.eButtonChanged;

            // Declining clears the guide text and restores the icons without touching the program.
            GuideInfo = "";

            //change buttons
            InitializeIcons();

            return resetPanel;
        }

        #endregion
        #region Event Handlers (notification from feature form)

        public override string getTitle()
        {
            return StringRes.PCD_CYLINDER_CLEARANCE_PLANE;
        }

        public override Image getIcon()
        {
            return Global.get_LogoImageList().Images["CLEARANCE_PLANE"];
        }

        public override void CreateForm()
        {
            // A new form is made when none exists or its handle is gone; the delegates are wired
            // here before CreateFormEvent.
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                m_frm = new Cylinder_Clearance_Plane();
                m_myFeature = m_frm;

                m_frm.eUseValueModeCheckedChanged = new ancestorForm.Invokingdelegate(m_frm_eUseValueModeCheckedChanged);
                m_frm.eInputFieldsReady = new ancestorForm.InvokingEventArgs(m_frm_eInputFieldsReady);
                CreateFormEvent();
            }
        }
        void m_frm_eInputFieldsReady(EventArgs e)
        {
            // Empty text brings back the normal guide message; other text is shown as the input
            // problem.
            if ((e as StringPassingEventArgs).STR == "")
            {
                GuideInfo = m_GuideMsg;
            }
            else
            {
                UpdateInternalGuideMsg((e as StringPassingEventArgs).STR);
            }
        }

        private void m_frm_eUseValueModeCheckedChanged()
        {
            ProcessUseValueModeCheckedChanged(m_frm);
        }

        public override void ShowForm(baseCode pParent)
        {
            base.ShowForm(pParent);

            m_frm.Show();
            m_frm.initUseValueInCtrl();
            UpdateStatusText(this);

            // In edit mode the stored height and diameter are loaded into the form in use-value
            // mode, then the buttons are refreshed.
            if (EditingStatus == FormStatus.eEdit)
            {
                //Displaying Data on Screen from Edit
                CommandCylinderClearancePlane command = (CommandCylinderClearancePlane)EditingCommand;
                if (command != null)
                {
                    setUseValueInCtrl(m_frm, true);

                    m_frm.CylinderHeight =command.CylinderClearancePlane.Height;
                    m_frm.CylinderDiameter = command.CylinderClearancePlane.Diameter;
                    TriggerUI();
                }
            }
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        public override bool UpdateCommand(bool isPropertyOnly)
        {
            // Registers the command as the manager's learning command, copies comment, height and
            // diameter from the form, logs the face, and always returns true.
            ProgramsManager pmanager = get_ProgramsManager();
            CommandCylinderClearancePlane cmd = (CommandCylinderClearancePlane)m_command;
            
            pmanager.LearningCommand = cmd;

            cmd.Comment = m_frm.Comment;
            cmd.CylinderClearancePlane.Height = m_frm.CylinderHeight;
            cmd.CylinderClearancePlane.Diameter = m_frm.CylinderDiameter;

            Console.WriteLine("CylinderClearancePlane face is " + m_Face);

            return true;
        }

        public override bool Learn()
        {
            // LearnCompleted runs whether or not a point was read; the caller still gets the read
            // result.
            bool pointRead = m_command.LearnMeasure();
            LearnCompleted();

            return pointRead;
        }

        protected override void LearnCompleted()
        {
            //Display PROBE POINT ON SCREEN
            m_frm.NeedUpdateUI = false;
            // NeedUpdateUI is switched off while both fields are set to 0 so the form does not
            // react to them, then switched back on before the command is added to the program
            // view.
            m_frm.CylinderHeight = 0;
            m_frm.CylinderDiameter = 0;
            m_frm.NeedUpdateUI = true;

            programViewObj.AddNode(m_command, this);

        }

        public override bool isNeedGraphicHelp()
        {
            // Always asks the shared feature logic for graphic help on this screen.
            return true;
        }

        protected override void AfterLearnCompleted()
        {
            CommandFeature theCmdFeature = m_command;

            Program currentProg = ProgramsManager.GetCurrentProgram();
            // Once the learned plane is in the current program it becomes m_preCommand, which
            // enables Delete, and a new learn starts right away.
            if (currentProg.IsCommandInList(theCmdFeature))
            {
                m_preCommand = theCmdFeature;
                //auto create new clearance plane when learning completed
                FeatureLearnStart();
            }
        }

        protected override void ToCreateCommand()
        {
            // Enters create mode with the use-value control enabled and starts a fresh learn.
            EnableUseValueInControl(true);
            TriggerUI();
            FeatureLearnStart();
        }

        public override void EnableUseValueInControl(bool bEnabled)
        {
            m_frm.EnableUseValueOnScreenControl(bEnabled);
        }

        public override void UpdateControls()
        {
            TriggerUI();

        }
        protected override void TriggerUI()
        {
            Program currentProg = ProgramsManager.GetCurrentProgram();
            CommandFeature cmd = m_command;
            // Nothing changes without a command, a form, and a live window handle.
            if (!(cmd != null && m_frm != null) || (m_frm == null || !m_frm.IsHandleCreated)) return;

            if (!m_bValueMode)
            {

                // A fully learned command enables Apply and Cancel and disables Return.
                if (cmd.CurrentLearnPoint == cmd.TotalLearnPoints)//learn completed
                {
                    m_frm.m_bLearnCompleted = true;
                    searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = true;//can can append this command
                    searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;
                    EnableButton(eButtonNames.Return.ToString(), false);//can not back
                }
                else//not ready
                {
                    // In the partial case Cancel is set again by the point count, which overrides
                    // the value chosen just above; for example TotalLearnPoints 2,
                    // CurrentLearnPoint 1 and not complete gives Apply off, Return on and Cancel
                    // on.
                    if (cmd.IsLearnCompleted)
                    {
                        searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = true;
                        searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;
                        EnableButton(eButtonNames.Return.ToString(), false);//disable back
                    }
                    else
                    {
                        searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = false;
                        EnableButton(eButtonNames.Return.ToString(), true);//can back to create mode
                    }
                    
                    searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = (cmd.CurrentLearnPoint > 0);
                }

                // The use-value control stays available only before any point is learned.
                if (m_frm != null) m_frm.EnableUseValueOnScreenControl(cmd.CurrentLearnPoint == 0);

                searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = cmd.ShowTriggerButton;//can trigger when learning
                searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = cmd.ShowRemoveButton;//can delete last learn point
                // While learning is in progress Cancel is forced on and Return off, overriding the
                // branches above.
                if (cmd.IsLearning)
                {
                    searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;// can cancel when learning
                    EnableButton(eButtonNames.Return.ToString(), false);
                }

                // The command's own guide message is shown except during manual learning.
                if (cmd.Status != CommandStatus.eManualLearning) GuideInfo = cmd.GuideMessage;

            }
            else
            {
                // Under an EditProgram parent the use-value control is locked so the user stays in
                // typed mode.
                if (m_frm != null)
                {
                    baseCode parentForm = GetParentForm();
                    if (parentForm is EditProgram)
                    {
                        m_frm.EnableUseValueOnScreenControl(false);
                    }
                }

                // m_bValueMode is true in this branch, so Apply is always enabled; learning
                // buttons and Cancel are off and the typed-value hint is shown.
                searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = m_bValueMode;
                searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = false;
                searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = false;
                searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = false;
                EnableButton(eButtonNames.Return.ToString(), true);
                GuideInfo = StringRes.MSG_USE_VALUE_IN_CONTROL;
            }

            // Delete is available only in create mode while the previous learned plane is still in
            // the current program.
            if (EditingStatus == FormStatus.eCreate)
            {
                if (m_preCommand != null && currentProg.IsCommandInList(m_preCommand))
                {
                    searchButtonBy(eButtonNames.Delete.ToString()).Enabled = true;
                }
                else
                {
                    searchButtonBy(eButtonNames.Delete.ToString()).Enabled = false;
                }

            }
            else
            {
                searchButtonBy(eButtonNames.Delete.ToString()).Enabled = false;
            }
           
            RefreshButtonLayout(false);
        }

        public override void FeatureLearnStart()
        {
            // The command must exist before the graphic help, StartLearn and the form reset use
            // it; buttons are refreshed later by the command's notifications or by the caller.
            CreateCommand(false); //the real command doesn't exist; just pass "false"
            InitGraphicHelp(m_command.Type, m_Face);
            m_command.StartLearn();
            m_frm.ClearAllInput();
        }

        protected override void BuildCoreEventsPool()
        {
            if (m_command != null)
            {
                // Connects the command's trigger notifications to this screen when a command
                // exists.
                m_command.hTriggerPointEventHandler = new Command.TriggerCommandUI(m_command_hTriggerPointEventHandler);
            }
        }

        private void m_command_hTriggerPointEventHandler(CommandArgs arg)
        {

            // Learning notifications copy the command's diameter and height into the form; every
            // notification refreshes the buttons.
            if (arg.Type == CommandArgsType.eArgsLearning)
            {


                m_frm.CylinderDiameter  = m_command.CylinderClearancePlane.Diameter;
                m_frm.CylinderHeight  = m_command.CylinderClearancePlane.Height;

            }
            TriggerUI();
        }
        #endregion
    }
}
