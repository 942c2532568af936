/*
 * Copies chosen data folders between the local public-documents folder and an external target, in
 * the direction the backup and restore radio buttons select. The external target is a USB choice
 * when IsLorvelio() is true and a typed path otherwise. ApplyCopy runs on the UI thread: it locks
 * the inputs, checks that a folder box is ticked and that the target is usable, then starts OnCopy
 * on a pool thread. OnCopy calls DirectoryCopy once per ticked box, always passing the local path
 * first, and DirectoryCopy swaps the two paths for a restore. CancelCopy and OnCopy share the
 * _Cancel flag, and the checkbox handlers keep chk_Col6 in step with chk_Col1 to chk_Col5.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;
using Utilities;
using System.Collections.Generic;
using Utility.NC.Metrology;
using System.Text.RegularExpressions;

namespace NCLiteUI.Forms.Setup
{
    public class Form_USBBackup : baseForm
    {
        /// <summary>
        /// Worker that runs OnCopy. ApplyCopy refuses to start another copy while this thread
        /// IsAlive, and passes the field by ref to NCGThreadPool.CreateThread so it receives the
        /// new thread.
        /// </summary>
        private Thread _CopyInvokeThread = null;

        private TableLayoutPanel tableLayoutPanelCopy;
        private TableLayoutPanel tableLayoutPanel4;

        #region Events.
        /// <summary>
        /// Trigger when backup or restore components.
        /// </summary>
        public delegate void TriggerUpdatedButtons();

        /// <summary>
        /// Update buttons on the menu.
        /// </summary>
        public TriggerUpdatedButtons TriggerEvent = null;

        /// <summary>
        /// Do copy and paste.
        /// </summary>
        public delegate void ReturnCommandEventHandler();
        #endregion

        #region 成员变量
        /// <summary>
        /// Used both to cut the last name off a path and to join paths.
        /// </summary>
        private string _BackSlash = "\\";
        /// <summary>
        /// Set by CancelCopy and cleared by ApplyCopy. OnCopy reads it only between folder groups,
        /// so a DirectoryCopy that is already running finishes before the cancel takes effect.
        /// </summary>
        private bool _Cancel = false;
        /// <summary>
        /// Set in ApplyCopy from the US0/US1 choice and resolved there. When IsLorvelio() is true,
        /// OnCopy uses it unchanged as the external root.
        /// </summary>
        private string _USBPath = string.Empty;
        /// <summary>
        /// External root used when IsLorvelio() is false, read straight from the text box.
        /// ValidateNoneLorvelioPath checks it, and OnCopy trims trailing slashes from it.
        /// </summary>
        public String GeneralPath 
        {
            get
            {
                return tbDiskPath.PCDText;
            }
            set
            {
                tbDiskPath.PCDText = value;    
            }
        }
        /// <summary>
        /// Invoked on the copy thread only after every ticked folder has been copied with no cancel
        /// and no DriveNotFoundException.
        /// </summary>
        public ReturnCommandEventHandler ImplementCopy = null;

        /// <summary>
        /// Maps each checkbox name to a folder. The chk_Col6 entry is the folder used under the
        /// external root. The chk_Col1 to chk_Col5 folders are appended to the local root and, on
        /// the external side, after the chk_Col6 folder.
        /// </summary>
        private Dictionary<string, string> _DictionaryData = new Dictionary<string, string>()
        {
            {"chk_Col1", ConstantDef.PCD_FILE_FOLDER},
            {"chk_Col2", ConstantDef.PCD_STATISTICS_FOLDER},
            {"chk_Col3", ConstantDef.PCD_PROBE_FOLDER},
            {"chk_Col4", ConstantDef.PCD_REPORT_FOLDER},
            {"chk_Col5", ConstantDef.PCD_MACROS_FOLDER},
            {"chk_Col6", ConstantDef.EMBEDDED_DOCS_FOLDER},
        };
        #endregion

        private bool IsLorvelio()
        {
            return NCGUtility.OEM == eOEMType.eLorvelioOEM;
        }

        #region UI组件
        private NCLiteUI.Forms.CustomControl.TextBoxWithKB tbDiskPath;
        private CheckBox chk_Col6;
        private CheckBox chk_Col5;
        private CheckBox chk_Col4;
        private CheckBox chk_Col1;
        private CheckBox chk_Col3;
        private Panel panelUSB;
        private TableLayoutPanel tableLayoutPanel3;
        private RadioButton rbUS1;
        private RadioButton rbUS0;
        private GroupBox gbLorvelio;
        private CheckBox chk_Col2;
        private GroupBox gb_action;
        private TableLayoutPanel tableLayoutPanel14;
        private RadioButton rb_restore;
        private RadioButton rb_backup;
        private GroupBox gbOthers;
        private GroupBox gblocal;
        private TableLayoutPanel tableLayoutPanelFolder;
        protected UserControlLibrary.Views.Controls.CustomizedTitleBar hostedComponent1;
        private System.ComponentModel.IContainer components = null;
        #endregion
        /// <summary>
        /// Constructor.
        /// </summary>
        public Form_USBBackup()
        {
            // InitializeComponent must run first, because InitialResourceString writes text into
            // the controls it creates.
            InitializeComponent();

            SetTopLevel(false);
            InitialResourceString();
        }

        protected override void InitialResourceString()
        {
            // Form
            gblocal.Text = GlobalResource.StringRes.PCD_LOCAL;

            // chk_Col6
            chk_Col6.Text = GlobalResource.StringRes.PCD_DATA_CENTER;

            //gb_action
            gb_action.Text = GlobalResource.StringRes.PCD_ACTION;
            rb_backup.Text = GlobalResource.StringRes.PCD_BACK_UP_RB;
            rb_restore.Text = GlobalResource.StringRes.PCD_RESTORE_RB;
            gbOthers.Text = GlobalResource.StringRes.PCD_SAVED_PATH;
            gbLorvelio.Text = GlobalResource.StringRes.PCD_SAVED_PATH;
        }

        /// <summary>
        /// Places the window at 0,0 as a child of Global.MainHandle, sized Global.FrameWidth by
        /// Global.FrameHeight. This matches SetTopLevel(false) in the constructor.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams c = base.CreateParams;
                c.Style = 0x44000000;
                c.Height = Global.FrameHeight;
                c.Width = Global.FrameWidth;
                c.X = 0;
                c.Y = 0;
                c.Parent = Global.MainHandle;
                return c;
            }
        }

        private void Form_USBBackup_Load(object sender, EventArgs e)
        {
            // Update form title.
            SetFormTitle(this, GlobalResource.StringRes.PCD_USB_BACKUP);
            // Update form image.
            SetFormImage(this, Global.LogoImageList.Images["USBBACKUPRESTORE"]);

            UpdateMachineStatusInfo(string.Empty);
            // Only one of the two target groups goes into panelUSB. Adding gbLorvelio moves it out
            // of tableLayoutPanel4, where the designer places it; in the other branch it stays
            // there and is hidden.
            if (IsLorvelio())
            {
                panelUSB.Controls.Clear();
                panelUSB.Controls.Add(gbLorvelio);
                gbLorvelio.Dock = DockStyle.Fill;
            }
            else
            {
                panelUSB.Controls.Clear();
                panelUSB.Controls.Add(gbOthers);
                gbOthers.Dock = DockStyle.Fill;
                gbLorvelio.Visible = false;
            }
        }

        /// <summary>
        /// Copies the files of one folder, and its subfolders when copySubDirs is true, overwriting
        /// existing files. Callers pass the local path as sPathName and the external path as
        /// dPathName, and the backup radio decides which one is read. Example: a restore with
        /// C:\Data and E:\Data reads E:\Data and writes C:\Data.
        /// </summary>
        public void DirectoryCopy(string sPathName, string dPathName, bool copySubDirs)
        {
            string source = IsBackup() ? sPathName : dPathName;
            string destination = IsBackup() ? dPathName : sPathName;
            if (!Directory.Exists(source))
            {
                // Only a restore on Lorvelio creates a missing source folder, so it copies nothing
                // instead of failing. Every other missing source throws DriveNotFoundException,
                // which OnCopy shows in the status line.
                if (!IsBackup() && IsLorvelio())
                {
                    // Creat USB data direction
                    Directory.CreateDirectory(source);
                }
                else
                {
                    throw new DriveNotFoundException(string.Format(GlobalResource.StringRes.MSG_DRIVE_NOT_FOUND, source));
                }
            }

            // Both lists come from the source, and they are read before the destination is
            // created.
            string[] files = Directory.GetFiles(source);
            string[] dirs = Directory.GetDirectories(source);

            // Missing destination folders are created at every level of the recursion.
            if (!Directory.Exists(destination)) Directory.CreateDirectory(destination);

            // copy the files int current dir to destDirName dir
            foreach (string sourcef in files)
            {
                // Takes the text after the last backslash, so C:\Data\a.txt gives a.txt. With no
                // backslash, LastIndexOf returns -1 and the whole string is kept.
                string filename = sourcef.Substring(sourcef.LastIndexOf(_BackSlash) + 1);
                File.Copy(sourcef, destination + _BackSlash + filename, true);
            }

            if (dirs.Length == 0) return;

            if (copySubDirs)
            {
                foreach (string dir in dirs)
                {
                    string folderName = dir.Substring(dir.LastIndexOf(_BackSlash) + 1);
                    // The recursive call keeps the local path first. On backup, dir is the local
                    // subfolder. On restore, dir comes from the external source, so the local
                    // subfolder is built from destination and passed first.
                    if (IsBackup())
                        DirectoryCopy(dir, destination + _BackSlash + folderName, copySubDirs);
                    else
                        DirectoryCopy(destination + _BackSlash + folderName, dir, copySubDirs);
                }
            }
        }

        public bool IsCopying()
        {
            // The copy state is read from whether tableLayoutPanelCopy is enabled.
            // EnableCopyButton disables that panel with the other inputs while a copy runs.
            return !tableLayoutPanelCopy.Enabled;
        }

        /// <summary>
        /// Locks or unlocks every input. With AutoCheck false, the checkboxes and action radios
        /// stay shown but clicks no longer change them. If any chk_Col box is not found, the method
        /// returns before it reaches the radios, the text box or the panel.
        /// </summary>
        private void EnableCopyButton(bool isEnabled)
        {
            for (int i = 1; i < 7; i++)
            {
                string ctrlname = string.Format("chk_Col{0}", i);
                CheckBox ctrl = GetControlByName(ctrlname, this) as CheckBox;
                if (ctrl == null) return;

                ctrl.AutoCheck = isEnabled;
            }

            rb_backup.AutoCheck = isEnabled;
            rb_restore.AutoCheck = isEnabled;

            enableControl(tbDiskPath, isEnabled);
            enableControl(rbUS0, isEnabled);
            enableControl(rbUS1, isEnabled);
            enableControl(tableLayoutPanelCopy, isEnabled);
        }

        /// <summary>
        /// This runs on the UI thread. It returns at once while an earlier copy thread is still
        /// running. Otherwise it locks the inputs first and unlocks them on every early
        /// return; after a thread is started, OnCopy or CancelCopy unlocks them.
        /// </summary>
        public void ApplyCopy()
        {
            // A running copy is only reported; the inputs are left as they are.
            if (_CopyInvokeThread != null && _CopyInvokeThread.IsAlive)
            {
                UpdateMachineStatusInfo(GlobalResource.StringRes.MSG_COPYING_INFO);
                return;
            }
            EnableCopyButton(false);
            UpdateMachineStatusInfo(string.Empty);
            _Cancel = false;

            // Subscribers are notified before validation, so they are called even when the copy is
            // then refused.
            if (TriggerEvent != null) TriggerEvent();

            // At least one of chk_Col1 to chk_Col6 must be ticked.
            if (!IsLocalDirsValid())
            {
                UpdateMachineStatusInfo(GlobalResource.StringRes.UI_SELECT_LOCAL_PATH);
                EnableCopyButton(true);
                return;
            }

            //LorveLio USB，USB drive must be mounted
            if(IsLorvelio())
            {
                try
                {
                    // The radio choice is a device name that CheckLorvelioUSB resolves in place
                    // through ref. OnCopy later uses the resolved _USBPath as the destination
                    // root.
                    _USBPath = rbUS0.Checked ? "US0" : "US1";
                    USBUtility.CheckLorvelioUSB(ref _USBPath);
                }
                catch (DriveNotFoundException ex)
                {
                    UpdateMachineStatusInfo(ex.Message);
                    EnableCopyButton(true);

                    Bugout.CreateException(ex);

                    return;
                }
            }
            else
            {
                try
                {
                    ValidateNoneLorvelioPath();
                }
                catch (DriveNotFoundException ex)
                {
                    UpdateMachineStatusInfo(ex.Message);
                    EnableCopyButton(true);
                    return;
                }
            }
            // The field is cleared first; CreateThread fills it through ref, and the IsAlive check
            // above inspects it on the next call.
            _CopyInvokeThread = null;
            NCGThreadPool.Instance.CreateThread(ref _CopyInvokeThread, new ThreadStart(OnCopy), "Copy file", System.Globalization.CultureInfo.CurrentUICulture, System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Every rejection throws DriveNotFoundException, so ApplyCopy handles them all in one
        /// catch. The checks run in order: empty text, a single character such as D, any of &lt;
        /// &gt; " / | ? *, not a directory per DriveUtility, then a missing drive. E:\Backup passes
        /// the character test, while E:/Backup fails it.
        /// </summary>
        private void ValidateNoneLorvelioPath()
        {
            if (string.IsNullOrEmpty(GeneralPath))
            {
                throw new DriveNotFoundException(GlobalResource.StringRes.UI_FILE_PATH_EMPTY);
            }
            if (GeneralPath.Length == 1)
            {
                throw new DriveNotFoundException(string.Format(GlobalResource.StringRes.MSG_DRIVE_NOT_FOUND, GeneralPath));
            }
            // Regex.Escape keeps | ? * literal, and the brackets make the pattern match any one of
            // the seven characters.
            string reg = string.Format("[{0}]", Regex.Escape("<>\"/|?*"));
            Regex regex = new Regex(reg);
            if (regex.IsMatch(GeneralPath))
            {
                throw new DriveNotFoundException(string.Format(GlobalResource.StringRes.MSG_PATH_IS_INVALID, GeneralPath));
            }
            if (!DriveUtility.IsDirectory(GeneralPath))
            {
                throw new DriveNotFoundException(string.Format(GlobalResource.StringRes.MSG_PATH_IS_INVALID, GeneralPath));
            }
            if (!DriveUtility.IsDriveExist(GeneralPath))
            {
                throw new DriveNotFoundException(string.Format(GlobalResource.StringRes.MSG_DRIVE_NOT_FOUND, GeneralPath));
            }
            CreateGeneralPath(GeneralPath);
        }

        /// <summary>
        /// Creation errors are logged and shown but not rethrown, so ApplyCopy still starts the
        /// copy. DirectoryCopy creates missing destination folders again.
        /// </summary>
        private void CreateGeneralPath(string filePath)
        {
            try
            {
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }
            }
            catch (Exception ex)
            {
                Bugout.CreateException(ex);
                UpdateMachineStatusInfo(string.Format(GlobalResource.StringRes.MSG_PATH_IS_INVALID, filePath));
            }
        }
        //Remove endding backslash 
        private string RemoveEndBackSlash(string filepath)
        {
            // Strips all trailing backslashes and slashes: D:\Backup\ becomes D:\Backup and D:\
            // becomes D:. Appending _BackSlash and a folder name then gives a single separator.
            return filepath.TrimEnd('\\', '/');
        }

        /// <summary>
        /// Runs on the pool thread. The thread count is raised on entry and lowered in finally, so
        /// it stays balanced on success, cancel or exception. Only DriveNotFoundException gets a
        /// status message and unlocks the inputs here.
        /// </summary>
        private void OnCopy()
        {
            try
            {
                NCGThreadPool.Instance.IncremetalThread();

                Bugout.LogThread("[Form_USBBackup]OnCopy");

                // The untrimmed source is used for chk_Col1 to chk_Col5, whose folder constants
                // are appended with no separator. The trimmed src_path is used for chk_Col6.
                string source = NCGUtility.PublicDocPath;
                //Remove endding backslash 
                string src_path = RemoveEndBackSlash(source);
                //Remove endding backslash 
                string dest_path = IsLorvelio() ? _USBPath : RemoveEndBackSlash(GeneralPath);

                UpdateMachineStatusInfo(GlobalResource.StringRes.MSG_COPYING_INFO);

                // Copies the whole local root, with subfolders, into the chk_Col6 folder on the
                // external side.
                if (chk_Col6.Checked)
                {
                    DirectoryCopy(src_path, dest_path + _BackSlash + _DictionaryData["chk_Col6"], true);
                }

                // Covers chk_Col1 to chk_Col5 only. Example on backup with chk_Col2 ticked: source
                // + PCD_STATISTICS_FOLDER goes to dest_path\ + EMBEDDED_DOCS_FOLDER +
                // PCD_STATISTICS_FOLDER.
                for (int i = 1; i < 6; i++)
                {
                    string ctrlname = string.Format("chk_Col{0}", i);
                    CheckBox ctrl = GetControlByName(ctrlname, this) as CheckBox;
                    if (ctrl == null) return;
                    if (ctrl.Checked && !_Cancel)
                    {
                        DirectoryCopy(source + _DictionaryData[ctrlname], dest_path + _BackSlash + _DictionaryData["chk_Col6"] + _DictionaryData[ctrlname], true);
                    }
                    // A cancel returns with no success message and no TriggerEvent, because
                    // CancelCopy has already unlocked the inputs.
                    if (_Cancel)
                    {
                        return;
                    }
                }
                UpdateMachineStatusInfo(GlobalResource.StringRes.MSG_COPY_INFO_SUCCESS);
                EnableCopyButton(true);

                if (ImplementCopy != null) ImplementCopy();
                if (TriggerEvent != null) TriggerEvent();
            }
            catch (DriveNotFoundException e)
            {
                UpdateMachineStatusInfo(e.Message);
                EnableCopyButton(true);
                if (TriggerEvent != null) TriggerEvent();

                Bugout.CreateException(e);
            }
            finally
            {
                NCGThreadPool.Instance.DecrementalThread();
            }
        }

        /// <summary>
        /// Returns true as soon as any of chk_Col1 to chk_Col6 is ticked, and false only when all
        /// six are clear.
        /// </summary>
        public bool IsLocalDirsValid()
        {
            for (int i = 1; i < 7; i++)
            {
                string ctrlname = string.Format("chk_Col{0}", i);
                CheckBox ctrl = GetControlByName(ctrlname, this) as CheckBox;

                if (ctrl.Checked) return true;
            }

            return false;
        }

        private bool IsBackup()
        {
            return rb_backup.Checked ? true : false;
        }

        /// <summary>
        /// Depth-first search by exact Name through nested containers. The checkboxes sit several
        /// panels deep, so searching only this.Controls would not find them. Returns the first
        /// match, or null.
        /// </summary>
        private Control GetControlByName(string ctrlName, Control area)
        {
            Control result = null;

            foreach (Control ctrl in area.Controls)
            {
                if (ctrl.Name.Equals(ctrlName))
                {
                    result = ctrl;
                    break;
                }
                else
                {
                    if (ctrl.Controls.Count > 0)
                    {
                        result = GetControlByName(ctrlName, ctrl);
                        if (result != null)
                        {
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Called on the UI thread while OnCopy may be running. It only sets the flag, so the
        /// worker stops at its next check between folders, while the inputs are unlocked at once.
        /// </summary>
        public void CancelCopy()
        {
            _Cancel = true;
            UpdateMachineStatusInfo(string.Empty);
            EnableCopyButton(true);                  
        }

        #region Events.
        /// <summary>
        /// Unticking chk_Col6 unticks chk_Col1 first, and chk_sub_Col_CheckedChanged then sets
        /// chk_Col6 to Indeterminate. That flips Checked back to true and raises this handler
        /// again; this guard stops it from re-ticking all five boxes.
        /// </summary>
        private void chk_Col6_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).CheckState == CheckState.Indeterminate) return;

            bool isChecked = (sender as CheckBox).Checked;
            for (int i = 1; i < 6; i++)
            {
                string ctrlName = string.Format("chk_Col{0}", i);
                CheckBox ctrl = GetControlByName(ctrlName, this) as CheckBox;
                if (ctrl == null) return;

                ctrl.Checked = isChecked;
            }
        }

        /// <summary>
        /// Shared by chk_Col1 to chk_Col5. If a box is missing, chk_Col6 is left unchanged.
        /// </summary>
        private void chk_sub_Col_CheckedChanged(object sender, EventArgs e)
        {
            CheckState state;
            bool result = GetFolderCheckedStatus(out state);
            if (result)
            {
                chk_Col6.CheckState = state;
            }
        }

        /// <summary>
        /// Counts the five sub boxes: all ticked gives Checked, none gives Unchecked, and anything
        /// else, such as two of five, gives Indeterminate. Returns false if a box is not found.
        /// </summary>
        private bool GetFolderCheckedStatus(out CheckState state)
        {
            state = CheckState.Unchecked;

            int checkedCount = 0;
            int noCheckCount = 0;
            int folderCount = 5;

            for(int i = 1; i <= folderCount; i++)
            {
                string ctrlName = string.Format("chk_Col{0}", i);
                CheckBox ctrl = GetControlByName(ctrlName, this) as CheckBox;
                if (ctrl == null) return false;
                if(!ctrl.Checked)
                {
                    noCheckCount++;
                }
                else
                {
                    checkedCount++;
                }
            }

            if(checkedCount == folderCount) state = CheckState.Checked;
            else if (noCheckCount == folderCount) state = CheckState.Unchecked;
            else state = CheckState.Indeterminate;

            return true;
        }

        #endregion

        #region Windows Controls

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout, with the folder boxes, action radios and target group inside
        /// tableLayoutPanelCopy. rb_backup and rbUS0 start checked. chk_Col6 has its own
        /// CheckedChanged handler, while chk_Col1 to chk_Col5 share chk_sub_Col_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_USBBackup));
            this.tableLayoutPanelCopy = new System.Windows.Forms.TableLayoutPanel();
            this.gb_action = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.rb_restore = new System.Windows.Forms.RadioButton();
            this.rb_backup = new System.Windows.Forms.RadioButton();
            this.panelUSB = new System.Windows.Forms.Panel();
            this.gbOthers = new System.Windows.Forms.GroupBox();
            this.tbDiskPath = new NCLiteUI.Forms.CustomControl.TextBoxWithKB();
            this.gblocal = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelFolder = new System.Windows.Forms.TableLayoutPanel();
            this.chk_Col6 = new System.Windows.Forms.CheckBox();
            this.chk_Col5 = new System.Windows.Forms.CheckBox();
            this.chk_Col1 = new System.Windows.Forms.CheckBox();
            this.chk_Col4 = new System.Windows.Forms.CheckBox();
            this.chk_Col2 = new System.Windows.Forms.CheckBox();
            this.chk_Col3 = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.gbLorvelio = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.rbUS1 = new System.Windows.Forms.RadioButton();
            this.rbUS0 = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.tableLayoutPanelCopy.SuspendLayout();
            this.gb_action.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.panelUSB.SuspendLayout();
            this.gbOthers.SuspendLayout();
            this.gblocal.SuspendLayout();
            this.tableLayoutPanelFolder.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.gbLorvelio.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            this.lbl_status_info.ForeColor = System.Drawing.Color.FromArgb(245, 120, 0);
            // 
            // tableLayoutPanelCopy
            // 
            resources.ApplyResources(this.tableLayoutPanelCopy, "tableLayoutPanelCopy");
            this.tableLayoutPanel4.SetColumnSpan(this.tableLayoutPanelCopy, 7);
            this.tableLayoutPanelCopy.Controls.Add(this.gb_action, 0, 1);
            this.tableLayoutPanelCopy.Controls.Add(this.panelUSB, 0, 2);
            this.tableLayoutPanelCopy.Controls.Add(this.gblocal, 0, 0);
            this.tableLayoutPanelCopy.Name = "tableLayoutPanelCopy";
            this.tableLayoutPanel4.SetRowSpan(this.tableLayoutPanelCopy, 9);
            // 
            // gb_action
            // 
            this.gb_action.Controls.Add(this.tableLayoutPanel14);
            resources.ApplyResources(this.gb_action, "gb_action");
            this.gb_action.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_action.Name = "gb_action";
            this.gb_action.TabStop = false;
            // 
            // tableLayoutPanel14
            // 
            resources.ApplyResources(this.tableLayoutPanel14, "tableLayoutPanel14");
            this.tableLayoutPanel14.Controls.Add(this.rb_restore, 0, 1);
            this.tableLayoutPanel14.Controls.Add(this.rb_backup, 0, 0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            // 
            // rb_restore
            // 
            resources.ApplyResources(this.rb_restore, "rb_restore");
            this.rb_restore.Name = "rb_restore";
            this.rb_restore.UseVisualStyleBackColor = true;
            // 
            // rb_backup
            // 
            resources.ApplyResources(this.rb_backup, "rb_backup");
            this.rb_backup.Checked = true;
            this.rb_backup.Name = "rb_backup";
            this.rb_backup.TabStop = true;
            this.rb_backup.UseVisualStyleBackColor = true;
            // 
            // panelUSB
            // 
            this.panelUSB.Controls.Add(this.gbOthers);
            resources.ApplyResources(this.panelUSB, "panelUSB");
            this.panelUSB.Name = "panelUSB";
            // 
            // gbOthers
            // 
            this.gbOthers.Controls.Add(this.tbDiskPath);
            resources.ApplyResources(this.gbOthers, "gbOthers");
            this.gbOthers.Name = "gbOthers";
            this.gbOthers.TabStop = false;
            // 
            // tbDiskPath
            // 
            this.tbDiskPath.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.tbDiskPath.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tbDiskPath, "tbDiskPath");
            this.tbDiskPath.IsUsePwd = false;
            this.tbDiskPath.Name = "tbDiskPath";
            this.tbDiskPath.PCDText = "";
            this.tbDiskPath.TextEntryMode = default(KeyBoard.EntryMode);
            this.tbDiskPath.Wrap = true;
            // 
            // gblocal
            // 
            this.gblocal.Controls.Add(this.tableLayoutPanelFolder);
            resources.ApplyResources(this.gblocal, "gblocal");
            this.gblocal.Name = "gblocal";
            this.gblocal.TabStop = false;
            // 
            // tableLayoutPanelFolder
            // 
            resources.ApplyResources(this.tableLayoutPanelFolder, "tableLayoutPanelFolder");
            this.tableLayoutPanelFolder.Controls.Add(this.chk_Col6, 0, 0);
            this.tableLayoutPanelFolder.Controls.Add(this.chk_Col5, 0, 5);
            this.tableLayoutPanelFolder.Controls.Add(this.chk_Col1, 0, 1);
            this.tableLayoutPanelFolder.Controls.Add(this.chk_Col4, 0, 4);
            this.tableLayoutPanelFolder.Controls.Add(this.chk_Col2, 0, 2);
            this.tableLayoutPanelFolder.Controls.Add(this.chk_Col3, 0, 3);
            this.tableLayoutPanelFolder.Name = "tableLayoutPanelFolder";
            // 
            // chk_Col6
            // 
            resources.ApplyResources(this.chk_Col6, "chk_Col6");
            this.chk_Col6.Name = "chk_Col6";
            this.chk_Col6.UseVisualStyleBackColor = true;
            this.chk_Col6.CheckedChanged += new System.EventHandler(this.chk_Col6_CheckedChanged);
            // 
            // chk_Col5
            // 
            resources.ApplyResources(this.chk_Col5, "chk_Col5");
            this.chk_Col5.Name = "chk_Col5";
            this.chk_Col5.UseVisualStyleBackColor = true;
            this.chk_Col5.CheckedChanged += new System.EventHandler(this.chk_sub_Col_CheckedChanged);
            // 
            // chk_Col1
            // 
            resources.ApplyResources(this.chk_Col1, "chk_Col1");
            this.chk_Col1.Name = "chk_Col1";
            this.chk_Col1.UseVisualStyleBackColor = true;
            this.chk_Col1.CheckedChanged += new System.EventHandler(this.chk_sub_Col_CheckedChanged);
            // 
            // chk_Col4
            // 
            resources.ApplyResources(this.chk_Col4, "chk_Col4");
            this.chk_Col4.Name = "chk_Col4";
            this.chk_Col4.UseVisualStyleBackColor = true;
            this.chk_Col4.CheckedChanged += new System.EventHandler(this.chk_sub_Col_CheckedChanged);
            // 
            // chk_Col2
            // 
            resources.ApplyResources(this.chk_Col2, "chk_Col2");
            this.chk_Col2.Name = "chk_Col2";
            this.chk_Col2.UseVisualStyleBackColor = true;
            this.chk_Col2.CheckedChanged += new System.EventHandler(this.chk_sub_Col_CheckedChanged);
            // 
            // chk_Col3
            // 
            resources.ApplyResources(this.chk_Col3, "chk_Col3");
            this.chk_Col3.Name = "chk_Col3";
            this.chk_Col3.UseVisualStyleBackColor = true;
            this.chk_Col3.CheckedChanged += new System.EventHandler(this.chk_sub_Col_CheckedChanged);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanelCopy, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.gbLorvelio, 2, 9);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.SetColumnSpan(this.gbLorvelio, 6);
            // 
            // gbLorvelio
            // 
            this.gbLorvelio.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.gbLorvelio, "gbLorvelio");
            this.gbLorvelio.Name = "gbLorvelio";
            this.gbLorvelio.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.rbUS1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.rbUS0, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // rbUS1
            // 
            resources.ApplyResources(this.rbUS1, "rbUS1");
            this.rbUS1.Name = "rbUS1";
            this.rbUS1.UseVisualStyleBackColor = true;
            // 
            // rbUS0
            // 
            resources.ApplyResources(this.rbUS0, "rbUS0");
            this.rbUS0.Checked = true;
            this.rbUS0.Name = "rbUS0";
            this.rbUS0.TabStop = true;
            this.rbUS0.UseVisualStyleBackColor = true;
            // 
            // Form_USBBackup
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "Form_USBBackup";
            this.Load += new System.EventHandler(this.Form_USBBackup_Load);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel4, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.tableLayoutPanelCopy.ResumeLayout(false);
            this.gb_action.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            this.panelUSB.ResumeLayout(false);
            this.gbOthers.ResumeLayout(false);
            this.gblocal.ResumeLayout(false);
            this.tableLayoutPanelFolder.ResumeLayout(false);
            this.tableLayoutPanelFolder.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.gbLorvelio.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
