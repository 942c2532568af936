/*
 * Screen for editing the commands of the current program. Form_EditProgram holds the command list
 * and its cut, copy, paste, delete, undo and redo logic. The class maps toolbar buttons onto those
 * form operations and keeps button states in step through TriggerUI. The form calls TriggerUI back
 * through its TriggerUIUpdate delegate, and the clipboard and undo buttons call it directly after
 * acting. Edit hands the selected command to a CFeature screen in edit mode. Return saves the
 * program comment, writes a recovery file and goes back to the parent. Both paths copy the comment
 * field into the current program before leaving.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Kinematics;

using Garrolor.Software.NCGage.HelperLib;

using Utilities;
using NCLiteCore;
using NCLiteCore.Commands;
using GlobalResource;
using Utilities.EventArgs;
using HelperLib.Constant;

using NCLiteUI.Forms;
using Frm = NCLiteUI.Forms;

using LicenseModelLib;

namespace NCLiteUI.Code
{
    public class EditProgram : baseCode
    {
        #region MemberVariables
        /// <summary>
        /// Replaced in ShowForm when it is null or has no window handle, since Destroy closes and
        /// disposes it.
        /// </summary>
        private Frm.Form_EditProgram m_frm;
        #endregion

        #region Constructor
        public EditProgram()
        {
            m_frm = new Frm.Form_EditProgram();

            m_helpContent = "start.htm#Edit";
        }
        #endregion

        #region MessageEvent
        protected override void ShowErrorMessage(ErrorReportArgs e)
        {
            if (this.GetFormObject() == null || !this.GetFormObject().IsHandleCreated) return;

            m_frm?.UpdateMachineStatusInfo(e.errmsg);
        }
        #endregion

        #region PublicMethod
        public override void ShowForm(baseCode pParent)
        {
            // A form that was closed and disposed by Destroy has no handle, so returning to this
            // screen gets a fresh Form_EditProgram instead of reusing the disposed one.
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                m_frm = new Frm.Form_EditProgram();
            }

            m_frm.Show();

            base.ShowForm(pParent);

            // Lets the form ask for a button refresh when its selection or contents change. It is
            // attached on every ShowForm because the form object may be new.
            m_frm.TriggerUIUpdate = new Form_EditProgram.EditCommandEventHandler(TriggerUIUpdate);

            TriggerUI();

            RefreshEditFeatureInfo();

            m_frm.SetDefaultFocus();
        }
        #endregion

        #region PrivateMethod
        /// <summary>
        /// Looks up the form's current command key in the current program. If no command matches
        /// the key, the form is left unchanged.
        /// </summary>
        private void RefreshEditFeatureInfo()
        {
            string key = m_frm.CurrentCommand;

            Program pgm = ProgramsManager.GetCurrentProgram();
            Command cmd = pgm.GetCommand(key);

            if (cmd != null) m_frm.RefreshEditFeatureInfo(cmd);
        }

        private void TriggerUIUpdate()
        {
            this.TriggerUI();
        }
        #endregion

        #region Icon
        protected override void InitializeIcons()
        {
            this.SetupFormIcons(new ButtonDefinition[]{
                new ButtonDefinition(eButtonNames.CursorMode.ToString(),
                ImageResource.IconResource.CURSORMODE, eButtonType.eCommon,StringRes.PCD_EDTPRG_CURSORTOGGLE,
                new ButtonDefinition.EventClick(CursorMode_Click)),

                new ButtonDefinition(eButtonNames.ClearSelect.ToString(),
                ImageResource.IconResource.CLEARSEL, eButtonType.eCommon,StringRes.PCD_EDTPRG_CLEARSEL,
                new ButtonDefinition.EventClick(ClearSelect_Click)),

                new ButtonDefinition(eButtonNames.SelUp.ToString(),
                ImageResource.IconResource.SELUP, eButtonType.eCommon,StringRes.PCD_EDTPRG_UP,
                new ButtonDefinition.EventClick(SelUp_Click)),

                new ButtonDefinition(eButtonNames.SelDown.ToString(),
                ImageResource.IconResource.SELDOWN, eButtonType.eCommon,StringRes.PCD_EDTPRG_DN,
                new ButtonDefinition.EventClick(SelDn_Click)),     

                new ButtonDefinition(eButtonNames.Cut.ToString(),
                ImageResource.IconResource.Program_cut_96, eButtonType.eCommon,StringRes.PCD_PROGRAM_CUT,
                new ButtonDefinition.EventClick(Cut_Click)),

                new ButtonDefinition(eButtonNames.Copy.ToString(),
                ImageResource.IconResource.Program_copy_96, eButtonType.eCommon,StringRes.PCD_PROGRAM_COPY,
                new ButtonDefinition.EventClick(Copy_Click)),

                new ButtonDefinition(eButtonNames.Paste.ToString(),
                ImageResource.IconResource.Program_paste_96, eButtonType.eCommon,StringRes.PCD_PROGRAM_PASTE,
                new ButtonDefinition.EventClick(Paste_Click)),

                new ButtonDefinition(eButtonNames.Edit.ToString(),
                ImageResource.IconResource.Main_program_96, eButtonType.eCommon,StringRes.PCD_TITLE_EDIT,
                new ButtonDefinition.EventClick(Edit_Click)),

                new ButtonDefinition(eButtonNames.Delete.ToString(),
                ImageResource.IconResource.Program_delete_96, eButtonType.eCommon,StringRes.PCD_PROGRAM_DELETE,
                new ButtonDefinition.EventClick(Delete_Click)),

                new ButtonDefinition(eButtonNames.Undo.ToString(),
                ImageResource.IconResource.UNDO, eButtonType.eCommon,StringRes.PCD_EDIT_PRG_UNDO,
                new ButtonDefinition.EventClick(Undo_Click)),

                new ButtonDefinition(eButtonNames.Redo.ToString(),
                ImageResource.IconResource.REDO, eButtonType.eCommon,StringRes.PCD_EDIT_PRG_REDO,
                new ButtonDefinition.EventClick(Redo_Click)),

                new ButtonDefinition(eButtonNames.Help.ToString(),
                ImageResource.IconResource.HELP, eButtonType.eHelp,string.Empty,
                new ButtonDefinition.EventClick(ViewHelp_Click)),

                new ButtonDefinition(eButtonNames.Return.ToString(),
                ImageResource.IconResource.Return_96, eButtonType.eReturn,StringRes.PCD_RETURN,
                new ButtonDefinition.EventClick(Return_Click)),});

            CustomizeIcons();
        }

        private eEventType CursorMode_Click()
        {
            m_frm.UpdateToggleMode();

            return eEventType.eNone;
        }

        private eEventType ClearSelect_Click()
        {
            m_frm.ClearSelect();

            return eEventType.eNone;
        }

        private eEventType SelUp_Click()
        {
            m_frm.PressKeyUpDn(Keys.Up);

            return eEventType.eNone;
        }

        private eEventType SelDn_Click()
        {
            m_frm.PressKeyUpDn(Keys.Down);

            return eEventType.eNone;
        }

        /// <summary>
        /// The comment is stored on the program before the command check, so it is kept even when
        /// no command is selected.
        /// </summary>
        private eEventType Edit_Click()
        {
            Program pgm = ProgramsManager.GetCurrentProgram();

            string key = m_frm.CurrentCommand;
            Command cmd = pgm.GetCommand(key);

            pgm.Comment = m_frm.CommandComment;

            if (cmd != null)
            {
                //Close this form
                this.Destroy();

                Code.CFeature subForm = new CFeature();
                // The CFeature is prepared in edit mode with the command, a child feature handle
                // is created for the command's type, and that child is then shown with this screen
                // as its parent.
                subForm.InitFrame(FormStatus.eEdit, cmd);
                baseFeature feature = subForm.CreateChildFeatureHandle(cmd.Type, FormStatus.eEdit);
                subForm.ShowChildFeatureHandle(this, cmd);

                this.OpenNewFormNotify(subForm);

                m_frm.EditNodeTodo();
            }

            return eEventType.eNone;
        }

        private eEventType Cut_Click()
        {
            // Passing true makes this a cut. Copy_Click passes false.
            m_frm.CopySelectedCollection(true);

            this.TriggerUI();

            return eEventType.eNone;
        }

        private eEventType Copy_Click()
        {
            m_frm.CopySelectedCollection(false);

            this.TriggerUI();

            return eEventType.eNone;
        }

        private eEventType Paste_Click()
        {
            m_frm.PasteCopiedNodes();

            this.TriggerUI();

            return eEventType.eNone;
        }

        private eEventType Delete_Click()
        {
            m_frm.DeleteNodes();

            return eEventType.eNone;
        }

        private eEventType Undo_Click()
        {
            m_frm.Undo();

            this.TriggerUI();

            return eEventType.eNone;
        }

        private eEventType Redo_Click()
        {
            m_frm.Redo();

            this.TriggerUI();

            return eEventType.eNone;
        }

        private eEventType ViewHelp_Click()
        {
            ShowHelp();

            return eEventType.eNone;
        }

        /// <summary>
        /// The comment is copied into the program before the recovery file is created, so the file
        /// includes it. Both happen before the form is disposed.
        /// </summary>
        protected override eEventType Return_Click()
        {
            Program pgm = ProgramsManager.GetCurrentProgram();

            pgm.Comment = m_frm.CommandComment;

            Global.CreateRecoveryFile();

            Destroy();

            baseCode baseObj = this.GetParentForm();

            baseObj.ShowForm(null);

            this.OpenNewFormNotify(baseObj);

            return eEventType.eNone;
        }

        /// <summary>
        /// The field is not cleared, which is why ShowForm checks IsHandleCreated as well as null.
        /// </summary>
        public override void Destroy()
        {
            if (m_frm != null)
            {
                m_frm.Close();
                m_frm.Dispose();
            }
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm as ancestorForm;
        }

        protected override void TriggerUI()
        {
            // Help is enabled before the null check, so it stays usable even with no form.
            this.searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;

            if (m_frm == null) return;

            this.searchButtonBy(eButtonNames.Undo.ToString()).Enabled = m_frm.CanUndo;
            this.searchButtonBy(eButtonNames.Redo.ToString()).Enabled = m_frm.CanRedo;

            // When the form has no available nodes, only Return is set here. The edit and
            // selection buttons keep whatever state they had before.
            if (m_frm == null || !m_frm.HasAvailableNodes)
            {
                EnableButton(eButtonNames.Return.ToString(), true);

                RefreshButtonLayout(false);
            }
            else
            {
                Program pgm = ProgramsManager.GetCurrentProgram();
                string key = m_frm.CurrentCommand;
                Command cmd = pgm.GetCommand(key);
                // A command whose type the licence does not enable has Edit, Cut, Copy, Paste and
                // Delete switched off whatever the form reports. Cursor mode and selection still
                // follow the form.
                if (cmd != null && !LicenseCategory.Instance.CommandTypeEnabled(cmd.Type))
                {
                    this.searchButtonBy(eButtonNames.Edit.ToString()).Enabled = false;
                    this.searchButtonBy(eButtonNames.Cut.ToString()).Enabled = false;
                    this.searchButtonBy(eButtonNames.Copy.ToString()).Enabled = false;
                    this.searchButtonBy(eButtonNames.Paste.ToString()).Enabled = false;
                    this.searchButtonBy(eButtonNames.Delete.ToString()).Enabled = false;
                }
                else 
                {
                    this.searchButtonBy(eButtonNames.Edit.ToString()).Enabled = m_frm.CanEdit;
                    this.searchButtonBy(eButtonNames.Cut.ToString()).Enabled = m_frm.CanCut;
                    this.searchButtonBy(eButtonNames.Copy.ToString()).Enabled = m_frm.CanCopy;
                    this.searchButtonBy(eButtonNames.Paste.ToString()).Enabled = m_frm.CanPaste;
                    this.searchButtonBy(eButtonNames.Delete.ToString()).Enabled = m_frm.CanDelete;
                }

                this.searchButtonBy(eButtonNames.CursorMode.ToString()).Enabled = m_frm.CanToggle;
                this.searchButtonBy(eButtonNames.ClearSelect.ToString()).Enabled = true;
                this.searchButtonBy(eButtonNames.SelUp.ToString()).Enabled = true;
                this.searchButtonBy(eButtonNames.SelDown.ToString()).Enabled = true;

                EnableButton(eButtonNames.Return.ToString(), true);

                RefreshButtonLayout(false);
            }
        }
        #endregion
    }
}
