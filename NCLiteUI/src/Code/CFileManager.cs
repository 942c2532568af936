/*
 * Drives the program file manager screen. It lists the NC program files in the program folder and
 * runs new, load, save, delete and sort requests from its icon buttons against the shared
 * ProgramsManager, reporting results on the form's status line. Saving over a file, deleting, and
 * starting a new program or loading one while there are unsaved changes first record a pending
 * FileOperationType in m_bOperate and show yes/no buttons; ButtonYes_Click and ButtonNo_Click then
 * read that field to finish or abandon the operation. When a password-protected form is required,
 * the work is deferred through ProtectedOp and completed by the ProtectedSaveOp or
 * ProtectedDeleteOp overrides. RefreshListView must fill m_FileList before GetFilePath or
 * TriggerUI read it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NCLiteCore;
using NCLiteCore.Errors;
using Utilities.EventArgs;
using ImageResource;
using GlobalResource;
using HelperLib.Constant;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteUI.Forms.Utility;
using Utility.NC.Metrology;

namespace NCLiteUI.Code
{
    /// <summary>
    /// 類別：檔案管理
    /// </summary>
    public class CFileManager : baseCode
    {
        #region 私有變數

        /// <summary>
        /// 操作介面參考
        /// </summary>
        private NCLiteUI.Forms.Form_File_Manager m_frm = null;
        /// <summary>
        /// 檔案清單
        /// </summary>
        private string []m_FileList;
        /// <summary>
        /// 自動/手動模式下之CProgram物件
        /// </summary>
        private CProgram m_program = null;
        /// <summary>
        /// 記錄使用者即將要存檔的檔名
        /// </summary>
        private string m_SavedName;
        /// <summary>
        /// 記錄使用者即將要動作的檔名
        /// </summary>
        private string m_LoadedName;
        /// <summary>
        /// Set only in InitializeIcons. New_Click, ButtonNo_Click and OperationSaveCreate read
        /// HasSubSpindle through it, so the icons must be initialized before those handlers run.
        /// </summary>
        private NCLiteCore.MachineManager m_MachineManager = null;
        /// <summary>
        /// Name to reselect on the next ShowForm after a password-protected save or delete was
        /// deferred. ShowForm clears it once used, and Save_Click clears it when saving a new file.
        /// </summary>
        private string m_LastSelectedItem = string.Empty;
        /// <summary>
        /// 記錄目前等待確認的檔案作業
        /// </summary>
        private FileOperationType m_bOperate = FileOperationType.None;

        /// <summary>
        /// Per-column direction flags, flipped by the matching OrderCol handler. Each column keeps
        /// its own flag, so leaving a column and pressing it again continues from its last state
        /// instead of restarting.
        /// </summary>
        private bool isAscendSpindleType;
        private bool isAscendProgram;
        private bool isAscendComment;
        private bool isAscendDate;

        #endregion 私有變數
        /// <summary>
        /// 此類別建構子
        /// </summary>
        public CFileManager()
        {
            // The form is created once per instance. Destroy closes and disposes it.
            m_frm = new NCLiteUI.Forms.Form_File_Manager();
            // Help topic opened by ShowHelp from ViewHelp_Click.
            m_helpContent = "start.htm#Managing_Files";
        }

        /// <summary>
        /// 顯示資料
        /// </summary>
        public override void ShowForm(baseCode pParent)
        {
            //產生FileManager視窗實體且開啟
            m_frm.Show();
            //更新listview內容
            RefreshListView();
            //取得現正執行之程式
            NCLiteCore.Program prog = ProgramsManager.GetCurrentProgram();
            //取得目前NC程式列表視窗反黑檔名
            string filename = Path.GetFileName(prog.Name);
            //檢查
            if (filename != GlobalUtility.ReservedProgramName) m_frm.UpdateSelectedItem(filename, prog.Comment);
            //指定為選取模式
            else m_frm.SelectDefault();

            // Hooked after the list is filled, so comment edits made in the list are written back
            // through ProgramCommentChanged.
            m_frm.ProgramCommentChangeSender = new NCLiteUI.Forms.Form_File_Manager.ProgramCommentChanged(ProgramCommentChanged);

            // A non-empty value means a protected save or delete was deferred. Its selection is
            // restored once and then cleared, so later shows fall back to the current program's
            // entry.
            if (!string.IsNullOrEmpty(m_LastSelectedItem))
            {
                m_frm.UpdateSelectedItem(m_LastSelectedItem, "À");
                m_LastSelectedItem = string.Empty;
            }
            // The base display runs last, after the list and selection are ready.
            base.ShowForm(pParent);
        }

        protected override void  ShowErrorMessage(ErrorReportArgs e)
        {
 	        // Status updates are dropped when the form does not exist or has no window handle yet,
 	        // so errors reported outside the screen's lifetime do not touch the control.
 	        if (GetFormObject() == null || !GetFormObject().IsHandleCreated)
                return;
            // update message box and position caret to end of message
            m_frm?.UpdateMachineStatusInfo(e.errmsg);
        }

        /// <summary>
        /// Hooks for password-protected operations, reached after ProtectedOp was set by Save_Click
        /// or ButtonYes_Click. They run the same OperationDelete and OperationSave used when no
        /// password form is needed.
        /// </summary>
        protected override eEventType ProtectedDeleteOp()
        {
            return OperationDelete();
        }

        protected override eEventType ProtectedSaveOp()
        {
            return OperationSave();
        }

        /// <summary>
        /// 更改Program Comment
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="comment"></param>
        private void ProgramCommentChanged(string filename, string comment)
        {
            // The list shows bare file names, so the program folder is prefixed before the comment
            // is stored. For example, file PART1 becomes ProgramFolder followed by PART1.
            filename = string.Format("{0}{1}", ProgramsManager.ProgramFolder, filename);
            NCLiteCore.ProgramsManager manager = NCLiteCore.Core.ProgramsManager;
            manager.SaveProgramComment(filename, comment);
        }

        /// <summary>
        /// 初始化標題列ICON顯示
        /// </summary>
        protected override void InitializeIcons()
        {
            // Cached here because the button set depends on HasSubSpindle. Without a sub spindle
            // the spindle sort slot in the array is null, which is why the OrderCol2 to OrderCol4
            // handlers check for that button before using it.
            m_MachineManager = NCLiteCore.Core.MachineManager;
            SetupFormIcons(new ButtonDefinition[]{ 
                                                    new ButtonDefinition(eButtonNames.New.ToString(), IconResource.NEW_FILE, eButtonType.eCommon, StringRes.PCD_NEW_PROGRAM, New_Click),
                                                    new ButtonDefinition(eButtonNames.Load.ToString(), IconResource.FileManager_loadProgram_96, eButtonType.eCommon, StringRes.PCD_LOAD_PROGRAM, Load_Click),
                                                    new ButtonDefinition(eButtonNames.Save.ToString(), IconResource.FileManager_saveProgram_96, eButtonType.eCommon, StringRes.PCD_PROGRAM_SAVE_EXIT, Save_Click),
                                                    m_MachineManager.HasSubSpindle?(new ButtonDefinition(eButtonNames.OrderColumn1.ToString(), IconResource.spindle, eButtonType.eCommon, StringRes.PCD_Sort_Spindle, OrderCol1_Click)):(null),
                                                    new ButtonDefinition(eButtonNames.OrderColumn2.ToString(), IconResource.program, eButtonType.eCommon, StringRes.PCD_Sort_Name, OrderCol2_Click),
                                                    new ButtonDefinition(eButtonNames.OrderColumn3.ToString(), IconResource.question, eButtonType.eCommon, StringRes.PCD_Sort_Comment, OrderCol3_Click),
                                                    new ButtonDefinition(eButtonNames.OrderColumn4.ToString(), IconResource.date, eButtonType.eCommon, StringRes.PCD_Sort_Date, OrderCol4_Click),
                                                    new ButtonDefinition(eButtonNames.Delete.ToString(),IconResource.Program_delete_96, eButtonType.eCommon, StringRes.PCD_DELETE_PROGRAM, Delete_Click),
                                                    new ButtonDefinition(eButtonNames.Help.ToString(), IconResource.HELP, eButtonType.eHelp, string.Empty, ViewHelp_Click),
                                                    new ButtonDefinition(eButtonNames.Return.ToString(), IconResource.Return_96, eButtonType.eReturn, StringRes.PCD_RETURN, Return_Click)
                                                 } );
            CustomizeIcons();
        }

        /// <summary>
        /// 存檔按下事件處理
        /// </summary>
        private eEventType Save_Click()
        {
            // Save flow: an empty or reserved name stops here with a status message. An existing
            // file becomes a pending Save awaiting yes/no. Otherwise the save runs now or is
            // deferred to the password form.
            eEventType eRetVal = eEventType.eNone;
            //取得使用者檔名
            string name = m_frm.InputFileName;
            //檢查
            if (string.IsNullOrEmpty(name))
            {
                m_frm.UpdateMachineStatusInfo(StringRes.PCD_NAME_NOT_AVAILABLE);
                return eRetVal;
            }//檢查不包含反黑檔名
            else if (!m_frm.ValidateFileName(ref name))
            {
                m_frm.UpdateMachineStatusInfo(StringRes.MSG_RESERVED_PRG_NAME_USED);
                return eRetVal;
            }
            //取得檔名含路徑
            String pName = ProgramsManager.ProgramFolder + name;
            //記錄準備要存檔之使用者檔名
            m_SavedName = name;
            //檢查檔案是否已存在
            if (File.Exists(pName))
            {
                // Overwriting needs confirmation. m_bOperate records Save so ButtonYes_Click can
                // finish it through OperationSave, and eButtonChanged tells the caller the button
                // bar was swapped.
                m_frm.UpdateMachineStatusInfo(StringRes.PCD_FILE_EXIST_REPLACE);
                m_bOperate = FileOperationType.Save;
                CreateInformationQueryButtons(eButtonInformationType.eYesNo, StringRes.PCD_CONFIRM_REPLACE, StringRes.PCD_CANCEL);
                return eEventType.eButtonChanged;
            }
            
            // When protection is required nothing is saved yet. ProtectedOp selects the hook to
            // run later, and ProtectedSaveOp then saves using the m_SavedName recorded above.
            if (RequireProtectedForm(this))
            {
                this.ProtectedOp = ePwdProtectedOP.Save;
                m_LastSelectedItem = string.Empty;
                eRetVal = eEventType.eNone;
            }
            else
            {
                //指示存檔Gaging動作
                eRetVal = OperationSave();
            }
            return eRetVal;
        }
        /// <summary>
        /// 轉換到料件量測視窗
        /// </summary>
        private void GotoGaging()
        {
            // The file manager form is closed and disposed before the gaging view opens. The
            // CProgram view is created on first use and reused afterwards.
            Destroy();
            if (m_program == null)
                m_program = new CProgram();
            m_program.ShowForm(this);
            OpenNewFormNotify(m_program);
        }

        /// <summary>
        /// Load按下事件處理
        /// </summary>
        private eEventType Load_Click()
        {
            // Unsaved changes make this a two-step load: the current program is offered for saving
            // under m_SavedName while the selected name waits in m_LoadedName. Without unsaved
            // changes the selected file loads immediately.
            eEventType eRetVal = eEventType.eButtonChanged;

            //取得使用者欲開啟PRG檔名
            m_LoadedName = m_frm.GetSelectedItem();
            //將目前之料件程式存檔

            if(NCLiteCore.Core.GlobalManager.IsDirtyFile)
            {
                m_SavedName = System.IO.Path.GetFileName(ProgramsManager.GetCurrentProgram().Name);
                // The reserved working name is not saved as such. A name is built from the long
                // date, the hour and the minute, then a dot and the program extension. Hours and
                // minutes are not zero-padded, so 9:05 appends 95.
                if (m_SavedName == GlobalUtility.ReservedProgramName)
                {
                    DateTime now = DateTime.Now;
                    m_SavedName = now.ToLongDateString() + now.Hour.ToString() + now.Minute.ToString() + "." + ConstantDef.PCD_FILE_EXTENSION; 
                }
                //不允許使用者更改存檔名稱
                m_frm.EnableFileSelection(false);
                // File selection is locked so the list selection cannot change while the prompt is
                // open; the else branch below unlocks it on a later press.
                m_frm.SetFileName(m_SavedName);

                //指示檔案存檔動作
                m_frm.UpdateMachineStatusInfo(StringRes.MSG_SAVE_CURRENT_PRG);

                // ButtonYes_Click saves and then loads through OperationLoad; ButtonNo_Click loads
                // without saving.
                m_bOperate = FileOperationType.Load;

                CreateInformationQueryButtons(eButtonInformationType.eYesNo, StringRes.PCD_CONFIRM_SAVE_CHANGES, StringRes.PCD_CANCEL_SAVE_PROGRAM);
                return eEventType.eButtonChanged;
            }
            else
            {
                //檢查
                String sFilename = m_LoadedName;
                // An empty selection skips loading but still unlocks file selection and returns
                // eButtonChanged.
                if (!String.IsNullOrEmpty(sFilename))
                {
                    NCLiteCore.ProgramsManager progmgr = NCLiteCore.Core.ProgramsManager;
                    //利用檔名找出完整路徑
                    String fileName = GetFilePath(sFilename);
                    //更新程式錯誤訊息並開啟檔案及讀取程式內容
                    NCLiteCore.Errors.ErrorManager errorManager = NCLiteCore.Core.ErrorManager;
                    // Errors are cleared before loading so that only messages from this load are
                    // collected.
                    errorManager.ResetList();
                    bool bOK = false;
                    bOK = progmgr.LoadProgram(fileName);
                    // Every collected error is shown on the status line, separated by newlines,
                    // even when LoadProgram succeeds. Null entries are skipped without adding a
                    // blank line.
                    Int32 count = errorManager.Count;
                    if (count > 0)
                    {
                        string sTemp = "";
                        int i = 0;
                        while (i < count)
                        {
                            NCLiteError pError = errorManager.GetError(i);
                            if (pError != null)
                            {
                                if (sTemp.Length > 0)
                                    sTemp += "\n";
                                sTemp += pError.ToString();
                            }
                            i++;
                        }
                        m_frm.UpdateMachineStatusInfo(sTemp);
                    }
                    //檢查檔案是否已成功開啟及檔案是否有內容
                    if (bOK)
                    {
                        //檢查視窗標題及顯示料件主要資料
                        eRetVal = eEventType.eTitleChanged;
                        //轉換到料件量測視窗
                        GotoGaging();
                    }
                }
                //重新允許使用者使用ListView之控制項功能
                m_frm.EnableFileSelection(true);
                return eRetVal;
            }
        }
        /// <summary>
        /// 按下排序按鈕一處理
        /// </summary>
        private eEventType OrderCol1_Click()
        {
            // Column 0 is the spindle column, and this button exists only with a sub spindle, so
            // it needs no null check. The first press sets the flag to true and shows the up icon.
            // The other three columns go back to their plain icons.
            m_frm.SortListColumns(0);
            isAscendSpindleType = !isAscendSpindleType;
            if (!isAscendSpindleType)
                searchButtonBy(eButtonNames.OrderColumn1.ToString()).AddIcon = IconResource.spindle_down;
            else
                searchButtonBy(eButtonNames.OrderColumn1.ToString()).AddIcon = IconResource.spindle_up;
            searchButtonBy(eButtonNames.OrderColumn2.ToString()).AddIcon = IconResource.program;
            searchButtonBy(eButtonNames.OrderColumn3.ToString()).AddIcon = IconResource.question;
            searchButtonBy(eButtonNames.OrderColumn4.ToString()).AddIcon = IconResource.date;
            // Reapplies button enable states and layout so the changed icon is drawn.
            TriggerUI();
            return eEventType.eNone;
        }
        /// <summary>
        /// 按下排序按鈕二處理
        /// </summary>
        private eEventType OrderCol2_Click()
        {
            // Example: pressing this button twice sets the flag true and then false, so the icon
            // shows up and then down. The spindle button is reset only if it was created.
            m_frm.SortListColumns(1);

            isAscendProgram = !isAscendProgram;
            if(!isAscendProgram)
                searchButtonBy(eButtonNames.OrderColumn2.ToString()).AddIcon = IconResource.program_down;
            else
                searchButtonBy(eButtonNames.OrderColumn2.ToString()).AddIcon = IconResource.program_up;
            if(searchButtonBy(eButtonNames.OrderColumn1.ToString()) != null)
                searchButtonBy(eButtonNames.OrderColumn1.ToString()).AddIcon = IconResource.spindle;
            searchButtonBy(eButtonNames.OrderColumn3.ToString()).AddIcon = IconResource.question;
            searchButtonBy(eButtonNames.OrderColumn4.ToString()).AddIcon = IconResource.date;
            TriggerUI();
            return eEventType.eNone;
        }
        /// <summary>
        /// 按下排序按鈕三處理
        /// </summary>
        private eEventType OrderCol3_Click()
        {
            // Same pattern for the comment column, index 2.
            m_frm.SortListColumns(2);

            isAscendComment = !isAscendComment;
            if (!isAscendComment)
                searchButtonBy(eButtonNames.OrderColumn3.ToString()).AddIcon = IconResource.question_down;
            else
                searchButtonBy(eButtonNames.OrderColumn3.ToString()).AddIcon = IconResource.question_up;
            if (searchButtonBy(eButtonNames.OrderColumn1.ToString()) != null)
                searchButtonBy(eButtonNames.OrderColumn1.ToString()).AddIcon = IconResource.spindle;
            searchButtonBy(eButtonNames.OrderColumn2.ToString()).AddIcon = IconResource.program;
            searchButtonBy(eButtonNames.OrderColumn4.ToString()).AddIcon = IconResource.date;

            TriggerUI();
            return eEventType.eNone;
        }
        /// <summary>
        /// 按下排序按鈕四處理
        /// </summary>
        private eEventType OrderCol4_Click()
        {
            // Same pattern for the date column, index 3.
            m_frm.SortListColumns(3);

            isAscendDate = !isAscendDate;
            if (!isAscendDate)
                searchButtonBy(eButtonNames.OrderColumn4.ToString()).AddIcon = IconResource.date_down;
            else
                searchButtonBy(eButtonNames.OrderColumn4.ToString()).AddIcon = IconResource.date_up;
            if (searchButtonBy(eButtonNames.OrderColumn1.ToString()) != null)
                searchButtonBy(eButtonNames.OrderColumn1.ToString()).AddIcon = IconResource.spindle;
            searchButtonBy(eButtonNames.OrderColumn2.ToString()).AddIcon = IconResource.program;
            searchButtonBy(eButtonNames.OrderColumn3.ToString()).AddIcon = IconResource.question;
            TriggerUI();
            return eEventType.eNone;
        }

        /// <summary>
        /// 開新檔動作
        /// </summary>
        private eEventType New_Click()
        {
            // With unsaved changes, the new program waits for the SaveOldAndCreateNew answer.
            // Otherwise a program with the reserved name is created; the second argument is true
            // only when the machine has no sub spindle.
            NCLiteCore.GlobalManager globalManager = NCLiteCore.Core.GlobalManager;
            eEventType eRetVal = eEventType.eNone;
            //將原檔案存檔
            if (NCLiteCore.Core.GlobalManager.IsDirtyFile)
            {
                m_SavedName = System.IO.Path.GetFileName(ProgramsManager.GetCurrentProgram().Name);
                if (m_SavedName == GlobalUtility.ReservedProgramName)
                {
                    DateTime now = DateTime.Now;
                    m_SavedName = now.ToLongDateString() + now.Hour.ToString() + now.Minute.ToString() + "." + ConstantDef.PCD_FILE_EXTENSION;
                }

                //設定檔名
                m_frm.SetFileName(m_SavedName);

                //指示檔案存檔動作
                m_frm.UpdateMachineStatusInfo(StringRes.MSG_SAVE_AND_CREATE_NEW);

                m_bOperate = FileOperationType.SaveOldAndCreateNew;

                CreateInformationQueryButtons(eButtonInformationType.eYesNo, StringRes.PCD_CONFIRM_SAVE_CHANGES, StringRes.PCD_CANCEL_SAVE_PROGRAM);
                eRetVal = eEventType.eButtonChanged;
            }
            else
            {
                NCLiteCore.ProgramsManager progmgr = NCLiteCore.Core.ProgramsManager;
                //新設檔名
                progmgr.CreateProgram(GlobalUtility.ReservedProgramName, !m_MachineManager.HasSubSpindle);

                // Speed settings are reset from the machine definition for the fresh program.
                NCLiteCore.Core.GlobalManager.OverrideTheSpeedByMachineDef();

                //轉換到料件量測視窗
                GotoGaging();

                eRetVal = eEventType.eTitleChanged;
            }

            //reset active workoffset to none
            globalManager.ChangeActiveWorkOffset(Global.getNoneWorkOffset());
            // The work offset reset above and this counter clear run in both branches, so they
            // take effect even while the save prompt is still pending.
            NCLiteUI.Forms.CustomControl.Counter.CounterManager counter = Global.CounterManager;
            if (counter != null)
                counter.set_UserSelectedWorkoffset(string.Empty);

            return eRetVal;
        }

        /// <summary>
        /// 刪除檔案動作
        /// </summary>
        private eEventType Delete_Click()
        {
            //檢查
            String sFilename = m_frm.GetSelectedItem();
            // With nothing selected this still returns eButtonChanged but sets no pending
            // operation.
            if (!String.IsNullOrEmpty(sFilename))
            {
                // Reserved names cannot be deleted. ValidateFileName takes the name by ref, so it
                // can change sFilename.
                if (!m_frm.ValidateFileName(ref sFilename))
                {
                    m_frm.UpdateMachineStatusInfo(StringRes.MSG_RESERVED_PRG_NAME_USED);
                    return eEventType.eNone;
                }

                //卡控行為：提示確認訊息
                m_frm.UpdateMachineStatusInfo(StringRes.MSG_DELETE_WARNING);

                // The delete itself happens in ButtonYes_Click, either directly or after the
                // password form.
                m_bOperate = FileOperationType.Delete;

                CreateInformationQueryButtons(eButtonInformationType.eYesNo, StringRes.PCD_CONFIRM_DELETE, StringRes.PCD_CANCEL_DELETE);
            }
            return eEventType.eButtonChanged;
        }
        /// <summary>
        /// 觀看說明按鈕的事件處理
        /// </summary>
        private eEventType ViewHelp_Click()
        {
            ShowHelp();
            return eEventType.eNone;
        }
        /// <summary>
        /// 返回前頁
        /// </summary>
        protected override eEventType Return_Click()
        {
            // CloseAndReturn gives back the screen to return to, which is announced so it becomes
            // the active form.
            baseCode form = CloseAndReturn(this);
            OpenNewFormNotify(form);
            return eEventType.eNone;
        }
        /// <summary>
        /// Information詢問方塊按下是按鈕事件
        /// </summary>
        protected override eEventType ButtonYes_Click()
        {
            // InitializeIcons restores the normal buttons that the yes/no pair replaced, before
            // the pending operation runs.
            NCLiteCore.ProgramsManager progmgr = NCLiteCore.Core.ProgramsManager;
            eEventType eRetVal = eEventType.eButtonChanged;
            this.InitializeIcons();

            //取得Form上的檔名文字方塊的內容
            m_SavedName = m_frm.InputFileName;
            //根據m_bOperate是何操作執行
            switch (m_bOperate)
            {
                case FileOperationType.Save:
                    // Protected save: the selection is remembered in m_LastSelectedItem so
                    // ShowForm can restore it after the password form returns.
                    if (RequireProtectedForm(this))
                    {
                        ProtectedOp = ePwdProtectedOP.Save;
                        m_LastSelectedItem = m_frm.GetSelectedItem();

                        eRetVal = eEventType.eNone;
                    }
                    else
                    {
                        eRetVal = OperationSave();
                        // The flags are combined, so a successful save reports both eTitleChanged
                        // and eButtonChanged.
                        eRetVal |= eEventType.eButtonChanged;
                    }
                    break;
                case FileOperationType.Delete:
                    if (RequireProtectedForm(this))
                    {
                        ProtectedOp = ePwdProtectedOP.Delete;
                        m_LastSelectedItem = m_frm.GetSelectedItem();

                        eRetVal = eEventType.eNone;
                    }
                    else
                    {
                        eRetVal = OperationDelete();
                    }
                    break;
                case FileOperationType.SaveOldAndCreateNew:
                    {
                        eRetVal = OperationSaveCreate();
                    }
                    break;
                // Load answered yes: the current program is saved under the shown name, the chosen
                // file is loaded, and the screen returns to the previous form whatever
                // OperationLoad returned.
                case FileOperationType.Load:
                    {
                        eRetVal = OperationLoad();

                        //轉換到量測程式
                        baseCode form = CloseAndReturn(this);
                        OpenNewFormNotify(form);
                    }
                    break;
            }//end of switch statement

            return eRetVal;
        }
        /// <summary>
        /// Information詢問方塊按下否按鈕事件
        /// </summary>
        protected override eEventType ButtonNo_Click()
        {
            // No answer: a new-program request drops the changes and creates the reserved program.
            // A load request loads the selected file without saving. Any other pending operation
            // is simply cancelled and the normal buttons are restored.
            eEventType eRetVal = eEventType.eButtonChanged;
            if (m_bOperate == FileOperationType.SaveOldAndCreateNew)
            {
                NCLiteCore.ProgramsManager progmgr = NCLiteCore.Core.ProgramsManager;
                //新設檔名
                progmgr.CreateProgram(GlobalUtility.ReservedProgramName, !m_MachineManager.HasSubSpindle);

                //轉換到料件量測視窗
                GotoGaging();
                eRetVal = eEventType.eTitleChanged;
            }
            else if (m_bOperate == FileOperationType.Load)
            {
                //取得使用者欲開啟PRG檔名
                String sFilename = m_frm.GetSelectedItem();
                // Load errors go to a message box here, not to the status line.
                if (sFilename != "")
                {
                    NCLiteCore.ProgramsManager progmgr = NCLiteCore.Core.ProgramsManager;
                    //利用檔名找出完整路徑
                    String fileName = GetFilePath(sFilename);
                    NCLiteCore.Errors.ErrorManager errorManager = NCLiteCore.Core.ErrorManager;
                    errorManager.ResetList();
                    bool bOK = progmgr.LoadProgram(fileName);
                    Int32 count = errorManager.Count;
                    if (count > 0)
                    {
                        string sTemp = "";
                        int i = 0;
                        while (i < count)
                        {
                            NCLiteError pError = errorManager.GetError(i);
                            if (pError != null)
                            {
                                if (sTemp.Length > 0)
                                    sTemp += "\n";
                                sTemp += pError.ToString();
                            }
                            i++;
                        }
                        MessageBox.Show(sTemp);
                    }

                    //檢查檔案是否已成功開啟及檔案是否有內容
                    if (bOK)
                    {
                        //轉換到量測程式
                        baseCode form = CloseAndReturn(this);
                        OpenNewFormNotify(form);

                        eRetVal = eEventType.eTitleChanged;
                    }
                }
            }
            else//沒有點選任何與檔案作業相關的button
            {
                //純粹更新狀態列
                this.m_frm.UpdateMachineStatusInfo(string.Empty);
                //重新初始化頁面
                InitializeIcons();
            }

            return eRetVal;
        }

        /// <summary>
        /// The name rule applies only for the OEM type compared on the next line; every other OEM
        /// accepts any name. Names are checked without their extension.
        /// </summary>
        bool IsValidLorvelioFile(string fileName) {

            if (Utilities.NCGUtility.OEM != eOEMType.eLorvelio) //only check convert file for OEM Lorvelio
                return true;

            //check File name is ok
            //1, only digital file name is ok
            //2.digital+non digital=false
            //3.if not digital,first char must alphabet
            //4.- is allow to use after first char
            string fileNoExtension = System.IO.Path.GetFileNameWithoutExtension(fileName);
            // A plain number of one to four digits with no leading zero passes at once, e.g. 7 or
            // 1234. A name such as 0123 fails here and then fails the first-letter rule.
            string s = "^[1-9][0-9]{0,3}$";

            bool isMatch = System.Text.RegularExpressions.Regex.IsMatch(fileNoExtension, s);

            if(isMatch)
                return true;

            // Other names need 1 to 14 characters and must start with a letter. For example, 12AB
            // fails because its first character is a digit.
            if (fileNoExtension.Length >= 1 && fileNoExtension.Length <= 14)
            {
                string f = fileNoExtension.Substring(0, 1);
                if (!Global.IsAlpha(f))
                {
                    Bugout.WriteFile(DebugLevels.Message, "File Name must start with alphabet", false);
                    return false;
                }
            }
            else {
                Bugout.WriteFile(DebugLevels.Message, "The length of the file name should be 1~16 ", false);
                return false;
            }

            // Characters after the first may be letters, digits or '-', so A12-B passes and A_1
            // fails at the underscore.
            if (fileNoExtension.Length >= 2)
            {
                for (int i = 1; i < fileNoExtension.Length; i++)
                {
                    string e = fileNoExtension.Substring(i, 1);
                    if (!Global.IsAlphaNumeric(e) && e != "-")
                    {
                        Bugout.WriteFile(DebugLevels.Message, "After second character of the file name must be number, alphabet or - ", false);
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 存檔動作
        /// </summary>
        private eEventType OperationSave()
        {
            NCLiteCore.ProgramsManager progmgr = NCLiteCore.Core.ProgramsManager;
            eEventType eRetVal = eEventType.eButtonChanged;
            //檢查檔名是否可用
            String sFilename = ProgramsManager.ProgramFolder + m_SavedName;
            // The bare name is screened first. Any of the characters < > : " / \ | ? *, or a
            // failed OEM name rule, stops the save with MSG_FILE_NAME_INVALID.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(string.Format("[{0}]", System.Text.RegularExpressions.Regex.Escape("<>:\"/\\|?*")));
            if (regex.IsMatch(m_SavedName) || !IsValidLorvelioFile(m_SavedName))
            {
                m_frm.UpdateMachineStatusInfo(string.Format(StringRes.MSG_FILE_NAME_INVALID, m_SavedName));
                return eRetVal;
            }
            // The full path is then checked against the reserved name. The comment from the form
            // is copied onto the current program so it is written with the file.
            if (m_frm.ValidateFileName(ref sFilename))
            {
                NCLiteCore.ProgramsManager.GetCurrentProgram().Comment = m_frm.ProgramComment;
                //指示檔案存檔動作
                bool bOk = progmgr.SaveProgramAs(sFilename, false);
                if (bOk)
                {
                    // On success the current program takes the full path as its name, and
                    // eTitleChanged tells the caller to refresh the title.
                    NCLiteCore.ProgramsManager.GetCurrentProgram().Name = sFilename;
                    eRetVal = eEventType.eTitleChanged;
                }
                // The list is rebuilt from disk so a newly created file appears, and its entry is
                // then selected.
                RefreshListView();
                m_frm.UpdateSelectedItem(m_frm.InputFileName, "À");
                m_frm.UpdateMachineStatusInfo(StringRes.MSG_PRG_SAVED + sFilename);
            }
            else
            {
                //不是合法的檔名
                m_frm.UpdateMachineStatusInfo(StringRes.MSG_RESERVED_PRG_NAME_USED);
            }
            return eRetVal;
        }

        /// <summary>
        /// 刪除檔案動作
        /// </summary>
        private eEventType OperationDelete()
        {
            // Removes the selected entry from the list and then deletes its file. The path lookup
            // still works after removal because m_FileList is not rebuilt here.
            eEventType eRetVal = eEventType.eButtonChanged;
            //檢查檔名是否可用
            String sFilename = m_frm.GetSelectedItem();
            if (m_frm.ValidateFileName(ref sFilename))
            {
                String stemp = m_frm.RemoveSelectedItem();
                if (stemp != "")
                {
                    // If the removed name equals the current program's Name, ignoring case, the
                    // program is marked dirty because its file no longer exists.
                    if (string.Compare(stemp, NCLiteCore.ProgramsManager.GetCurrentProgram().Name, true) == 0)
                    {
                        NCLiteCore.Core.GlobalManager.SetDirty();
                    }
                    String filepath = GetFilePath(stemp);
                    File.Delete(filepath);
                    m_frm.UpdateMachineStatusInfo(filepath + StringRes.MSG_PRG_DEL);
                }
            }
            else
            {
                //不是合法的檔名
                m_frm.UpdateMachineStatusInfo(StringRes.MSG_RESERVED_PRG_NAME_USED);
            }
            return eRetVal;
        }

        /// <summary>
        /// 存舊檔開新檔
        /// </summary>
        private eEventType OperationSaveCreate()
        {
            // Saves under the name in the form's text box. Within a valid name it then creates the
            // new reserved program and moves to gaging, whether or not SaveProgramAs succeeded.
            eEventType eRetVal = eEventType.eButtonChanged;
            NCLiteCore.ProgramsManager progmgr = NCLiteCore.Core.ProgramsManager;
            //檢查檔名是否可用
            String sFilename = ProgramsManager.ProgramFolder + m_frm.InputFileName;
            if (m_frm.ValidateFileName(ref sFilename))
            {
                //以sFilename作為靚次檔名來存檔
                NCLiteCore.ProgramsManager.GetCurrentProgram().Comment = m_frm.ProgramComment;
                //指示檔案存檔動作
                bool bOk = progmgr.SaveProgramAs(sFilename, false);

                if (bOk)
                {
                    RefreshListView();
                    m_frm.UpdateSelectedItem(sFilename, "À");
                }
                //新設檔名
                progmgr.CreateProgram(GlobalUtility.ReservedProgramName, !m_MachineManager.HasSubSpindle);
                m_frm.UpdateSelectedItem(m_frm.InputFileName, "À");
                //轉換到料件量測視窗
                GotoGaging();

                eRetVal = eEventType.eTitleChanged;
            }
            else
            {
                //不是合法的檔名
                m_frm.UpdateMachineStatusInfo(StringRes.MSG_RESERVED_PRG_NAME_USED);
            }
            return eRetVal;
        }

        /// <summary>
        /// 執行開啟檔案並讀取程式內容之工作
        /// </summary>
        private eEventType OperationLoad()
        {
            // Save-then-load for a pending Load. An empty m_SavedName saves to the current
            // program's own path; otherwise it saves to the program folder plus that name. The
            // file chosen in Load_Click is then loaded from m_LoadedName.
            eEventType eRetVal = eEventType.eButtonChanged;
            NCLiteCore.ProgramsManager progmgr = NCLiteCore.Core.ProgramsManager;
            //檢查檔名是否可用
            String sFilename = string.IsNullOrEmpty(m_SavedName) ? ProgramsManager.GetCurrentProgram().FullPath : ProgramsManager.ProgramFolder + m_SavedName;
            if (m_frm.ValidateFileName(ref sFilename))
            {
                NCLiteCore.ProgramsManager.GetCurrentProgram().Comment = m_frm.ProgramComment;
                //以sFilename作為靚次檔名來存檔
                //指示檔案存檔動作
                bool bOk = progmgr.SaveProgramAs(sFilename, false);

                // The list is refreshed before the load so that a newly saved file is in
                // m_FileList when GetFilePath runs.
                if (bOk)
                {
                    RefreshListView();
                }

                //利用檔名找出完整路徑
                sFilename = m_LoadedName;

                if (!String.IsNullOrEmpty(sFilename))
                {
                    String fileName = GetFilePath(sFilename);
                    //更新程式錯誤訊息並開啟檔案及讀取程式內容
                    NCLiteCore.Errors.ErrorManager errorManager = NCLiteCore.Core.ErrorManager;
                    errorManager.ResetList();
                    // bOk is reused here, so from this point on it reflects the load rather than
                    // the save.
                    bOk = progmgr.LoadProgram(fileName);
                    Int32 count = errorManager.Count;
                    if (count > 0)
                    {
                        string sTemp = "";
                        int i = 0;
                        while (i < count)
                        {
                            NCLiteError pError = errorManager.GetError(i);
                            if (pError != null)
                            {
                                if (sTemp.Length > 0)
                                    sTemp += "\n";
                                sTemp += pError.ToString();
                            }
                            i++;
                        }
                        MessageBox.Show(sTemp);
                    }

                    //檢查檔案是否已成功開啟及檔案是否有內容
                    if (bOk)
                    {
                        eRetVal = eEventType.eTitleChanged;

                        m_frm.UpdateSelectedItem(sFilename, "À");
                    }
                }
            }
            else
            {
                //不是合法的檔名
                m_frm.UpdateMachineStatusInfo(StringRes.MSG_RESERVED_PRG_NAME_USED);
            }
            return eRetVal;
        }

        /// <summary>
        /// 取得操作介面的參考
        /// </summary>
        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        /// <summary>
        /// 消除代表物件
        /// </summary>
        public override void Destroy()
        {
            // Called by GotoGaging before switching views.
            if (m_frm != null)
            {
                m_frm.Close();
                m_frm.Dispose();
            }
        }

        /// <summary>
        /// 檢查資料夾內是否存在且符合名稱規則的檔案
        /// </summary>
        /// <param name="path">指定的資料夾路徑</param>
        private string[] CheckFilesInFolder(string path)
        {
            //如果不存在此資料夾路徑則直接新增
            if (!Directory.Exists(path))
            {
                // A missing program folder is created, so the listing below works on an empty
                // folder and returns an empty array.
                Directory.CreateDirectory(path);
            }
            //利用函數判斷是否存在檔案
            Int32 iCount = GetPRGFileCount(path);
            //宣告一個檔案路徑變數陣列
            string[] strFiles = new string[iCount];
            //取得檔案總數
            string[] strEntries = Directory.GetFileSystemEntries(path);
            //循環此總數
            Int32 iIdx = 0;
            // The array was sized by a separate counting pass that uses the same filter.
            // File.Exists excludes directories and IsNCFile excludes non-NC files.
            foreach (string strEntry in strEntries)
            {
                //檢查型態為file且是true PRG file格式
                if (File.Exists(strEntry) && m_frm.IsNCFile(strEntry))
                {
                    //儲存到變數陣列
                    strFiles[iIdx] = strEntry;
                    iIdx++;
                }
            }//end of foreach statement
            return strFiles;
        }
        /// <summary>
        /// 取得真正PRG file之個數
        /// </summary>
        private Int32 GetPRGFileCount(string path)
        {
            //宣告一個return變數
            Int32 iRetVal = 0;
            //取得檔案總數
            string[] strEntries = Directory.GetFileSystemEntries(path);
            //循環此總數
            foreach (string strEntry in strEntries)
            {
                //檢查型態為file且是true PRG file格式
                if (File.Exists(strEntry) && m_frm.IsNCFile(strEntry))
                    iRetVal++;
            }//end of foreach statement
            return iRetVal;
        }

        /// <summary>
        /// 利用檔名找出完整路徑
        /// </summary>
        /// <param name="name">檔名</param>
        /// <returns>檔案路徑</returns>
        private String GetFilePath(string name)
        {
            // Matches the bare name against m_FileList, ignoring case, and returns the first
            // matching full path. An unknown name gives an empty string.
            String sRetVal = "";
            foreach (string sFile in m_FileList)
            {
                if (Path.GetFileName(sFile).ToUpper() == name.ToUpper())
                {
                    sRetVal = sFile;
                    break;
                }
            }
            return sRetVal;
        }

        /// <summary>
        /// 更新ListView內容
        /// </summary>
        private void RefreshListView()
        {
            //顯示檔案列表
            NCLiteCore.ProgramsManager progmgr = NCLiteCore.Core.ProgramsManager;
            //清除ListView內容
            m_frm.ClearListview();
            //檢查並取得所有檔案路徑
            String fullpath = ProgramsManager.ProgramFolder;
            // m_FileList is replaced here, and it is what GetFilePath and TriggerUI read.
            m_FileList = CheckFilesInFolder(fullpath);
            refreshFileList(m_FileList);
        }

        /// <summary>
        /// Splits the file list into one contiguous index range per processor and reads each range
        /// on its own thread. With 10 files and 4 processors each range gets 2 files with 2 left
        /// over, giving 0-1, 2-3, 4-5 and 6-9, so the last range takes the remainder. With 3 files
        /// and 4 processors the first three ranges are 0 to -1 and the last covers 0-2.
        /// </summary>
        private void refreshFileList(string[] fileList)
        {
            int cpuCores = Environment.ProcessorCount;
            int fileCount = m_FileList.Length;
            int averageFile = fileCount / cpuCores;
            int remainder = fileCount % cpuCores;
            var threadArr = new System.Threading.Thread[cpuCores];
            FileProcessor[] fileProcessorGroup = new FileProcessor[cpuCores];
            for (int i = 0; i < cpuCores; i++)
            {
                int begin = i * averageFile;
                int end = begin + averageFile - 1;
                if (i == (cpuCores - 1))
                {
                    end += remainder;
                }
                FileProcessor fileProcessor = new FileProcessor(fileList, begin, end);
                fileProcessorGroup[i] = fileProcessor;
                NCGThreadPool.Instance.CreateThread(ref threadArr[i], new System.Threading.ThreadStart(fileProcessor.ReteriveFileInformation),
                    "File Manager retrieve file information", System.Globalization.CultureInfo.CurrentUICulture, System.Globalization.CultureInfo.CurrentCulture);
            }

            // Each thread is joined in index order before its results are added, so the ranges
            // reach the list in range order and only this thread touches the form.
            for (int i = 0; i < cpuCores; i++)
            {
                threadArr[i].Join();
                this.m_frm.Add(fileProcessorGroup[i].FileInformation);
            }
        }

        protected override void TriggerUI()
        {
            // Save and Load depend on the program-edit license function. Delete is enabled only
            // when the folder listing found files, so m_FileList must be filled before this runs.
            this.searchButtonBy(eButtonNames.Save.ToString()).Enabled = LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.nFncProgramEdit);
            this.searchButtonBy(eButtonNames.Load.ToString()).Enabled = LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.nFncProgramEdit);
            this.searchButtonBy(eButtonNames.New.ToString()).Enabled = true;
            if (m_FileList.Length == 0)
                searchButtonBy(eButtonNames.Delete.ToString()).Enabled = false;
            else
                searchButtonBy(eButtonNames.Delete.ToString()).Enabled = true;
            this.searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;
            EnableButton(eButtonNames.Return.ToString(), true);

            RefreshButtonLayout(false);
        }
    }
}
