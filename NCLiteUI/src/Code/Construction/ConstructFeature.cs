/*
 * ConstructFeature runs a construction form for a baseFeature. It builds the toolbar buttons,
 * answers their clicks, and moves a ConstructCommand through create and edit modes. When the form
 * raises its construction event, DoConstructWork calls the virtual CreateFeature. It then loads
 * the result into the form or clears the inputs, and redraws the graphic help. TriggerUI then
 * enables buttons from IsCreationCompleted, m_bFeatureReady and the form's IsParametersReady.
 * m_bFeatureReady is the shared state: a successful construction sets it, and a commit or cancel
 * clears it. Subclasses supply CreateFeature, LoadFeatureInfo, LoadFeatures, DoSpecialWork and the
 * graphic-help view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utility.NC.Metrology;
using NCLiteUI.Forms.CustomControl;
using NCLiteCore.Commands.ConstructedFeature;
using Utilities;
using NCLiteCore;

namespace NCLiteUI.Code.Construction
{
    public class ConstructFeature : baseFeature
    {
        /// <summary>
        /// Null until a subclass's AddGraphicHelp assigns a view, and set back to null by
        /// GraphicHelpDispose, so every use checks for null first.
        /// </summary>
        protected NCLiteUI.Forms.GraphicHelp.DrawViewConstruct drawViewConstruct1;
        protected NCLiteUI.Forms.Form_ConstructFeature m_frm = null;
        /// <summary>
        /// Set by CreateToleranceForm and released again when the tolerance form calls back through
        /// m_Tolerance_m_hUpdateParameters.
        /// </summary>
        public CTolerance m_Tolerance = null;
        /// <summary>
        /// True only between a successful CreateFeature and the next commit or cancel; it decides
        /// whether Apply and Insert commit or construct, and gates the StartMeasure button.
        /// </summary>
        protected bool m_bFeatureReady = false;
        /// <summary>
        /// Deep copy taken by BackUpCommand; Return_Click copies it back into the live command
        /// through RecoverCommand, and stays null if no backup was taken.
        /// </summary>
        protected NCLiteCore.Commands.Command m_backUpCommand = null;

        public ConstructFeature() : base()
        {
        }

        public override void ShowForm(baseCode pParent)
        {
            base.ShowForm(pParent);
            // isNeedGraphicHelp returns true here, so the view is attached unless a subclass
            // overrides it; subclasses create drawViewConstruct1 in their AddGraphicHelp before
            // calling the base.
            if (isNeedGraphicHelp()) AddGraphicHelp(m_FeatFrame.GraphicHelpPictureBox);
        }

        public override System.Windows.Forms.Control getForm()
        {
            return m_frm;
        }

        public override System.Drawing.Image getIcon()
        {
            return m_frm.getIconImage();
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        protected override void CreateFunctionalEvents()
        {
            if (m_frm != null)
            {
                // Every construct request from the form is routed to DoConstructionWorkEvent;
                // DestroyFunctionalEvents detaches the same handler.
                m_frm.frmDoConstructionWorkEvent += new ancestorForm.Invokingdelegate(DoConstructionWorkEvent);
            }
        }

        protected void DoConstructionWorkEvent()
        {
            // Construction runs before TriggerUI so the button states reflect the new
            // m_bFeatureReady and completion flag.
            DoConstructWork();
            TriggerUI();
        }

        protected override void DoCommonEditWorkForShowForm()
        {
            // base GUI things.
            NCLiteCore.Commands.Command cmd = EditingCommand;
            if (cmd != null)
            {
                m_frm.Comment = cmd.Comment;
            }
        }

        protected override void DestroyFunctionalEvents()
        {
            // A new delegate instance still detaches the handler, because delegate equality
            // compares target and method.
            m_frm.frmDoConstructionWorkEvent -= new ancestorForm.Invokingdelegate(DoConstructionWorkEvent);
        }

        protected eEventType WorkFace_Click()
        {
            return eEventType.eNone;
        }

        protected eEventType SwitchFocus_Click()
        {
            // Alternates focus between the program tree and the form; m_bTreeFocused flips on
            // every call, so repeated presses toggle.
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

        protected eEventType Delete_Click()
        {
            if (m_FeatFrame != null)
            {
                // Only asks for confirmation; the actual deletion happens in ButtonYes_Click,
                // which checks m_operation for Delete.
                GuideInfo = GlobalResource.StringRes.MSG_DELETE_COMMAND;
                m_operation = OperationType.Delete;
                CreateInformationQueryButtons(eButtonInformationType.eYesNo, new object[] { GlobalResource.StringRes.PCD_CONFIRM_DELETE, GlobalResource.StringRes.PCD_CANCEL_DELETE });
            }
            return eEventType.eButtonChanged;
        }
        
        protected eEventType ApplyChange_Click()
        {
            baseCode bCode = null;
            // Create mode works in two stages: a first press constructs the feature, and a press
            // once it is ready commits it.
            if (EditingStatus == FormStatus.eCreate)
            {
                if (m_bFeatureReady)
                {
                    // insert this feature right after the selected node
                    isInsertAllowed = false;
                    // Copies the form's nominal values and comment into the command before its
                    // node is added to the program.
                    UpdateCommand(false); // to make sure the command is up-to-date.
                    m_bFeatureReady = false;
                    // Apply clears isInsertAllowed before adding the node, whereas
                    // PressOKForInsert sets it to true.
                    MakeNewFeature();

                    // The committed command becomes m_preCommand and a fresh command is created,
                    // so the form is ready for the next construction and Delete can still target
                    // the previous one.
                    ToCreateCommand(); // for just next creation.

                    // DoSpecialWork returns null in this class; when a subclass returns another
                    // code, that form is opened and this one is destroyed.
                    bCode = DoSpecialWork();

                    if (bCode != null)
                    {
                        if (m_FeatFrame != null)
                        {
                            m_FeatFrame.Feature_OpenNewFormNotify(bCode);
                            Destroy();
                        }
                    }
                }
                else // Construction is required before committing.
                {
                    m_bFeatureReady = CreateFeature();
                    if (m_bFeatureReady)
                        LoadFeatureInfo();
                    else
                        GuideInfo = (m_command as NCLiteCore.Commands.ConstructedFeature.ConstructCommand).CommandMessage;
                }
            }
            else if (EditingStatus == FormStatus.eEdit)
            {
                UpdateCommand(false);
                // Refreshes the tree node so it shows the edited properties before the form
                // closes.
                programViewObj.UpdateNode(this); // Click OK will update the node property.

                // FormClosed may return another code to navigate to, which the frame then opens.
                bCode = FormClosed(); // need special handling for navigation.
                if (bCode != null && m_FeatFrame != null)
                    m_FeatFrame.Feature_OpenNewFormNotify(bCode);

                Destroy();
            }
            return eEventType.eNone;
        }

        protected eEventType InsertCommand_Click()
        {
            baseCode bCode = null;
            if (EditingStatus == FormStatus.eEdit)
            {
                UpdateCommand(false);
                programViewObj.UpdateNode(this);

                bCode = FormClosed();

            }
            else if (EditingStatus == FormStatus.eCreate)
            {
                // In create mode the first press may only construct; DoSpecialWork runs only once
                // the insert itself succeeded.
                bool bSucceed = PressOKForInsert();
                if (bSucceed)
                    bCode = DoSpecialWork();
            }

            if (bCode != null)
            {
                if (m_FeatFrame != null)
                    m_FeatFrame.Feature_OpenNewFormNotify(bCode);
            }

            return eEventType.eNone;
        }

        protected eEventType Cancel_Click()
        {
            // Discards the constructed state and starts a new command; the old one is kept as
            // m_preCommand.
            m_bFeatureReady = false;
            ToCreateCommand();
            return eEventType.eButtonChanged;
        }

        protected eEventType ViewHelp_Click()
        {
            ShowHelp();
            return eEventType.eNone;
        }

        protected override eEventType Return_Click()
        {
            // The graphic-help view is disposed before the command is restored and the form is
            // closed.
            GraphicHelpDispose();
            
            // Undoes edits from the backup; with no backup the command is left as it is.
            RecoverCommand();

            baseCode bCode = FormClosed();
            m_FeatFrame.Feature_OpenNewFormNotify(bCode);

            Destroy();
            return eEventType.eNone;
        }

        protected eEventType Tolerance_Click()
        {
            // The command is updated first so the tolerance form works on the current nominal
            // values.
            UpdateCommand(false);

            baseCode bCode = CreateToleranceForm();
            m_FeatFrame.Feature_OpenNewFormNotify(bCode);
            return eEventType.eNone;
        }

        protected override eEventType ButtonYes_Click()
        {
            eEventType result = eEventType.eButtonChanged;
            // Rebuilding the icons replaces the Yes/No query buttons with the normal toolbar.
            InitializeIcons();

            if (m_operation == OperationType.Delete)
            {
                if (EditingStatus == FormStatus.eCreate)
                {
                    // In create mode the deletion targets m_preCommand, the last committed
                    // command, not the one being built. It is cleared whether or not deletion
                    // succeeded, so a second delete cannot reach it.
                    if (m_preCommand != null)
                    {
                        if (!DeleteFeature(m_preCommand))
                        {
                            GuideInfo = GlobalResource.StringRes.MSG_REMOVE_COMMAND;
                        }
                        m_preCommand = null;
                    }
                }
                else if (EditingStatus == FormStatus.eEdit)
                {
                    if (m_command != null)
                    {
                        if (!DeleteFeature(m_command))
                        {
                            GuideInfo = GlobalResource.StringRes.MSG_REMOVE_COMMAND;
                        }
                    }
                }
            }
            else if (m_operation == OperationType.Insert)
            {
                // The insert path permits insertion and adds the current command's node to the
                // program.
                IsInsertAdditionalProbeAllowed = true;
                isInsertAllowed = true;
                MakeNewFeature();
            }
            // After either operation the button states, feature lists and input validation are
            // refreshed.
            TriggerUI();
            LoadFeatures();
            m_frm.ValidateInputs(true);
            return result;
        }


        protected override eEventType ButtonNo_Click()
        {
            eEventType result = eEventType.eButtonChanged;
            InitializeIcons();
            // Clears the query prompt left in the guide text.
            GuideInfo = "";
            return result;
        }

        protected override void InitializeIcons()
        {
            NCLiteCore.GlobalManager gm = NCLiteCore.Core.GlobalManager;
            m_Face = gm.DefaultFace;

            NCLiteCore.Commands.ConstructedFeature.ConstructCommand cmd = m_command as NCLiteCore.Commands.ConstructedFeature.ConstructCommand;
            // StartMeasure serves both modes: it adds the command when creating and saves changes
            // when editing, and the tooltips below reflect this.
            SetupFormIcons(new ButtonDefinition[]
            {
                new ButtonDefinition(eButtonNames.Delete.ToString(), ImageResource.IconResource.Program_delete_96, eButtonType.eCommon, GlobalResource.StringRes.PCD_TIP_DELETE_COMMAND, Delete_Click),
                // if it is editing mode, let the user save the changes.
                // otherwise, let the user add the command to the current program.
                new ButtonDefinition(eButtonNames.StartMeasure.ToString(), ImageResource.IconResource.Setup_applyChanges_96, eButtonType.eDefaultOk, GlobalResource.StringRes.PCD_LEARN_CREATE_COMMAND, ApplyChange_Click),
                new ButtonDefinition(eButtonNames.Help.ToString(), ImageResource.IconResource.HELP, eButtonType.eHelp, string.Empty, ViewHelp_Click),
                new ButtonDefinition(eButtonNames.Return.ToString(), ImageResource.IconResource.Return_96, eButtonType.eReturn, GlobalResource.StringRes.PCD_RETURN, Return_Click),
                new ButtonDefinition(eButtonNames.Tolerance.ToString(), ImageResource.IconResource.Measure_tolerance_96, eButtonType.eCommon, GlobalResource.StringRes.PCD_TOLERANCE, Tolerance_Click),
            });

            // default tooltip names for command creation and edit modes
            
            if (EditingStatus == FormStatus.eCreate)
            {
                searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = GlobalResource.StringRes.PCD_TIP_ADD_COMMAND;
            }
            else
            {
                searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = GlobalResource.StringRes.PCD_SAVE_CHANGE_FOR_COMMAND;
            }
            

            // Runs last so a subclass can override any button defined above.
            CustomizeIcons();  // just in case there is some outstanding need that the previous functions don't cover.
        }

        /// <summary>
        /// default behavior for any Construct class.
        /// </summary>
        /// <returns></returns>
        public override bool isNeedGraphicHelp()
        {
            return true;
        }

        public baseCode CreateToleranceForm()
        {
            if (m_command != null)
            {
                // The tolerance form is only created when there is a command to attach it to.
                m_Tolerance = new CTolerance(m_command, this);
                m_Tolerance.ShowForm(m_FeatFrame);
            }

            // When the tolerance form invokes this callback, UpdateParameters reloads the nominal
            // values into this form and m_Tolerance is released.
            m_Tolerance.m_hUpdateParameters = new Invokingdelegate(m_Tolerance_m_hUpdateParameters);
            return m_Tolerance;
        }

        void m_Tolerance_m_hUpdateParameters()
        {
            UpdateParameters();
            m_Tolerance = null;
        }

        public virtual void UpdateParameters()
        {
        }

        /// <summary>
        /// only called when this is a brand new command.
        /// </summary>
        protected void MakeNewFeature()
        {
            // Adds the command's node to the program tree and marks the program as modified.
            programViewObj.AddNode(m_command, this);
            NCLiteCore.Core.GlobalManager.SetDirty();
        }

        /// <summary>
        /// In create mode when Create is MeasureFeature, if has reacreated the command during create mode, this function should be called
        /// </summary>
        /// <returns></returns>
        protected virtual bool CreateFeature()
        {
            return false;
        }

        /// <summary>
        /// Display the feature information in the UI.
        /// Load feature Name, X, Y, R, Theta, Z, Phi etc... for each type of feature.
        /// </summary>
        protected virtual void LoadFeatureInfo()
        {
            // The base only loads the comment; subclasses call this and then load their own
            // measured and nominal values.
            m_frm.Comment = m_command.Comment;
        }

        /// <summary>
        /// 备份该Command<<深拷贝>>
        /// </summary>
        protected void BackUpCommand()
        {
            if (m_command != null)
            {
                // After Clone, DisplayName is copied separately so the backup carries the same
                // display name.
                m_backUpCommand = m_command.Clone();
                m_backUpCommand.DisplayName = m_command.DisplayName;
            }
        }

        protected virtual void RecoverCommand()
        {
            // Copies the backup's state into the live command object through _command.
            if (m_backUpCommand != null) (m_backUpCommand as ConstructCommand).CopyTo(ref _command);
        }

        public override NCLiteCore.Commands.Command GetBackupCommand()
        {
            return m_backUpCommand;
        }

        protected virtual void DoConstructWork()
        {
            // On failure the inputs are cleared and the command's message is shown as guidance.
            m_bFeatureReady = CreateFeature();

            if (m_bFeatureReady)
            {
                LoadFeatureInfo();
            }
            else
            {
                m_frm.ClearAllInput();
                if(m_command != null) GuideInfo = (m_command as NCLiteCore.Commands.ConstructedFeature.ConstructCommand).CommandMessage;
            }

            // The view is told to clear when construction failed or the command is not complete.
            // For example, ready but IsCreationCompleted false passes true.
            if (m_command != null && isNeedGraphicHelp()) DrawConstructFeatureGraphicHelp((!m_bFeatureReady || !(m_command as ConstructCommand).IsCreationCompleted));
        }

        protected void CommonUpdateCommand(NCLiteCore.Commands.Command cmd)
        {
            // Copies the comment back for subclasses' UpdateCommand implementations.
            cmd.Comment = m_frm.Comment;
        }

        protected virtual baseCode DoSpecialWork()
        {
            return null;
        }

        private bool PressOKForInsert()
        {
            bool succeeded = true;

            if (m_bFeatureReady)
            {
                // Every source feature must already be in the program at or before the selected
                // command. For example, with the selection at index 5, sources at 2 and 5 pass,
                // while a source at 7 or one not found (-1) blocks the insert.
                NCLiteCore.Program pg = NCLiteCore.ProgramsManager.GetCurrentProgram();

                ProgramTreeView pgTree = programViewObj.get_TreeViewObj();
                string CommandName = pgTree.SelectedCommand;
                NCLiteCore.Commands.Command cmdSel = pg.GetCommand(CommandName);
                int cmdIndex = pg.GetCommandIndex(cmdSel);

                
                bool bAllAnteToSelCmd = true;
                List<NCLiteCore.Commands.Command> cmds = (m_command as NCLiteCore.Commands.ConstructedFeature.ConstructCommand).CommandList;
                foreach (NCLiteCore.Commands.Command cmd in cmds)
                {
                    int idx = pg.GetCommandIndex(cmd);
                    if (idx == -1 || idx > cmdIndex)
                        bAllAnteToSelCmd = false;
                }

                if (bAllAnteToSelCmd)
                {
                    // insert this feature right after the selected node
                    isInsertAllowed = true;
                    MakeNewFeature();
                    m_bFeatureReady = false;
                }
                else
                {
                    succeeded = false;
                    GuideInfo = GlobalResource.StringRes.MSG_INSERT_NOT_ALLOWED_CONSTRUCT;
                }
            }
            else// Construction is required before committing.
            {
                // Not yet constructed: this press only constructs, and the insert needs another
                // press.
                m_bFeatureReady = CreateFeature();
                if (m_bFeatureReady)
                    LoadFeatureInfo();
                else
                {
                    succeeded = false;
                    GuideInfo = (m_command as ConstructCommand).CommandMessage;
                }
            }

            return succeeded;
        }

        public override void UpdateControls()
        {
            TriggerUI();
        }

        protected virtual bool CanCreate()
        {
            NCLiteCore.ProgramsManager pgMgr = NCLiteCore.Core.ProgramsManager;
            ProgramTreeView pgTree = programViewObj.get_TreeViewObj();
            NCLiteCore.Commands.ConstructedFeature.ConstructCommand cmd = m_command as NCLiteCore.Commands.ConstructedFeature.ConstructCommand;
            // ProgramsManager decides whether this command may be placed at the selected tree
            // position; this gates the StartMeasure button.
            bool b = pgMgr.CanInsert(cmd, pgTree.SelectedCommand);

            return b;
        }
        protected override void TriggerUI()
        {
            // Nothing is updated before the form's window handle exists.
            if ((m_frm == null) || (!m_frm.IsHandleCreated)) return;

            m_frm.EnableControls(true);
            // All buttons start disabled and are re-enabled only when their conditions hold; Help
            // and Return are always enabled.
            SetAllButtonsEnabled(false);
            // just make sure this is enabled.
            searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;

            NCLiteCore.Commands.ConstructedFeature.ConstructCommand cmd = m_command as NCLiteCore.Commands.ConstructedFeature.ConstructCommand;
            if (cmd != null)
            {
                // Committing needs all four: a valid insert position, a complete command, a
                // successful construction and ready form parameters.
                if (CanCreate() && cmd.IsCreationCompleted && m_bFeatureReady && m_frm.IsParametersReady)
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = true;

                if (CanDelPrevCommand && m_frm.IsParametersReady)
                    searchButtonBy(eButtonNames.Delete.ToString()).Enabled = true;

                if (cmd.IsCreationCompleted && m_frm.IsParametersReady)
                    searchButtonBy(eButtonNames.Tolerance.ToString()).Enabled = true;

                EnableButton(eButtonNames.Return.ToString(), true);
                // The guide text depends on mode and completion; an incomplete command shows its
                // own CommandMessage.
                if (EditingStatus == FormStatus.eEdit)
                {
                    if (cmd.IsCreationCompleted)
                    {
                        GuideInfo = GlobalResource.StringRes.MSG_OK_SAVE_EDIT_CHANGES;
                    }
                    else
                    {
                        GuideInfo = cmd.CommandMessage;
                    }
                }
                else
                {
                    if (cmd.IsCreationCompleted)
                    {
                        GuideInfo = GlobalResource.StringRes.PCD_ADD_COMMAND;
                    }
                    else
                    {
                        GuideInfo = cmd.CommandMessage;
                    }
                }
            }
            else
            {
                EnableButton(eButtonNames.Return.ToString(), true);
                GuideInfo = GlobalResource.StringRes.MSG_OK_SAVE_EDIT_CHANGES;
            }

            ConstructCommand constructcmd = m_command as ConstructCommand;
            if (EditingStatus == FormStatus.eCreate)
            {
                searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = GlobalResource.StringRes.PCD_TIP_ADD_COMMAND;
            }
            else
            {
                searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = GlobalResource.StringRes.PCD_SAVE_CHANGE_FOR_COMMAND;
            }

            RefreshButtonLayout(false);
        }

        protected virtual void InitializeCustomControl()
        {

        }

        protected virtual void LoadFeatures()
        {
        }

        protected override void ToCreateCommand()
        {
            // The current command is kept as m_preCommand before a new one replaces it, so Delete
            // in create mode can remove it.
            m_preCommand = m_command;
            m_command = CreateCommand(false);
            GetFormObject().ClearAllInput();
            TriggerUI();
            InitializeCustomControl();
        }

        protected override void ToEditCommand()
        {
            // With no command to edit, the form is left as it is.
            if (m_command == null) return;
            TriggerUI();
            InitializeCustomControl();
        }

        public override void LoadForm()
        {
            if (EditingStatus == FormStatus.eCreate)
            {
                // Only creates a command when none exists, so reloading keeps a command already
                // being built.
                if (m_command == null)
                {
                    ToCreateCommand();
                }
            }
            else if (EditingStatus == FormStatus.eEdit)
            {
                ToEditCommand();
            }
        }

        protected virtual void AddGraphicHelp(PictureBox picbox)
        {
            if(drawViewConstruct1 != null)
            {
                drawViewConstruct1.Size = picbox.Size;
                picbox.Controls.Add(drawViewConstruct1);
                // Any other controls already in the picture box are removed and disposed so only
                // this view remains.
                if (picbox.Controls.Count > 1)
                {
                    foreach (Control ct in picbox.Controls)
                    {
                        if (ct != drawViewConstruct1)
                        {
                            picbox.Controls.Remove(ct);
                            ct.Dispose();
                        }
                    }
                }
                drawViewConstruct1.Parent = picbox;
                drawViewConstruct1.Dock = DockStyle.Fill;
                drawViewConstruct1.VSync = false;
            }
        }

        protected virtual void DrawConstructFeatureGraphicHelp(bool metErrorClearAll) 
        {
            if (drawViewConstruct1 != null)
            {
                // The flag is passed straight to the view; subclasses may initialise the view
                // before this is called.
                drawViewConstruct1.RefreshGraphicHelp(metErrorClearAll);
            }
        }

        protected void GraphicHelpDispose()
        {
            if (drawViewConstruct1 != null)
            {
                // Nulled after disposal so later null checks skip the disposed view.
                drawViewConstruct1.Dispose();
                drawViewConstruct1 = null;
            }
        }
    }
}
