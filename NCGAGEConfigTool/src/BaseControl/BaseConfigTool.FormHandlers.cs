/*
 * Implements the shared form behaviour of the controller configuration tool: start-up, button and
 * check-box handlers, inline renaming of axes, numeric input filters for text boxes, and the
 * default machine macro templates. ConfigTool_Load fills the combo boxes and loads the saved
 * machine definition. It then starts the Tcl interpreter and creates the hidden edit box that
 * CreateEditBox and its key and focus handlers reuse to rename entries of cb_axisName. Reading the
 * machine and uploading the program run on pool threads. The static input handlers share one
 * static m_InputText, which holds the last accepted text of whichever box was edited last. The
 * virtual Set...Macro and Get...String methods build G-code text with String.Format and are meant
 * to be overridden per controller.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using Utility.NC.Metrology;
using System.Net;
using System.Net.Sockets;
using Utilities;
using CtrlrInterface;
using System.Drawing;
using System.Threading;
using System.Globalization;
using GlobalResource;
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using NCGAGE_ConfigTool.CustomControls;
using System.Text.RegularExpressions;

namespace NCGAGE_ConfigTool.BaseControl
{
    /// <summary>
    /// This class defines all the common operations for all controller configuration tool.
    /// </summary>
    public abstract partial class BaseConfigTool : System.Windows.Forms.Form
    {
        #region PUBLIC PROPERTIES

        /// <summary>
        /// Gets or sets the IP addr of the machine. when reading or writing the machine settings via ethernet.
        /// after execute LoadCommunicationFile() correctly, and before clicking ReadMachine or UploadProgram.
        /// if the IP addr is not decided, nc will tell the user to choose or input himself. 
        /// </summary>
        public string MTMIPAddr
        {
            get
            {
                // Reads through CrossThreadUtil with the form as owner, and maps "no selection" to
                // an empty string so callers never receive null.
                object selectedItem = CrossThreadUtil.getComboBoxSelectedItem(this, cbb_mtm_ip);
                if (selectedItem == null)
                {
                    return string.Empty;
                }

                return selectedItem.ToString();
            }
            set 
            {
                // Writes through the same helper; the value is meant to match one of the entries
                // LoadMTMIPs put in the combo box.
                CrossThreadUtil.setComboBoxSelectedItem(this, cbb_mtm_ip, value);
            }
        }

        /// <summary>
        /// Gets or sets the value to enable Data file queue transmission.
        /// </summary>
        public bool EnableDFQTransmission
        {
            get
            {
                // Unlike MTMIPAddr, this reads and writes the check box directly, without the
                // cross-thread helper.
                return cb_enable_DFQ.Checked;
            }

            set
            {
                cb_enable_DFQ.Checked = value;
            }
        }

        #endregion
        #region PRIVATE METHODS

        /// <summary>
        /// Loads the controller types.
        /// </summary>
        protected virtual void LoadControllerType()
        {
            // Distinct works on enum values, so members that share a value yield only the one name
            // that ToString picks for it.
            string[] items = Enum.GetValues(typeof(tagControllerType)).Cast<tagControllerType>().Distinct().Select(t => t.ToString()).ToArray();

            for (int i = 0; i < items.Length; i++)
            {
                // A type is listed when its lowercased enum name contains m_ctrlrName, so one
                // controller name can add several related types.
                if (items[i].ToLower().Contains(m_ctrlrName))
                    cbb_ControllerType.Items.Add(items[i]);
            }
        }

        /// <summary>
        /// Loads the ip address of the machine
        /// </summary>
        protected void LoadMTMIPs()
        {
            // Cleared first so that repeated calls do not duplicate entries; the PCD_ANY entry
            // always sits at index 0.
            this.cbb_mtm_ip.Items.Clear();
            this.cbb_mtm_ip.Items.Add(StringRes.PCD_ANY);

            IPHostEntry ipHost = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in ipHost.AddressList)
            {
                // Only IPv4 addresses of the local host are offered; IPv6 addresses are skipped.
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    this.cbb_mtm_ip.Items.Add(ip.ToString());
                }
            }
        }

        /// <summary>
        /// Forms the load.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ConfigTool_Load(object sender, EventArgs e)
        {
            // Runs first so the debug level from the command line is in force for anything logged
            // during the rest of the load.
            EnableLogFile();

            LoadControllerType();

            LoadMTMIPs();

            ShowAdvancedTab(false);

            // Default cleanup settings: deletion enabled, files expire after 365 days, deletion
            // time 0.00.
            EnableFileDeletion = true;
            ExpireDays = 365;
            DeletionTime = 0.00;

            cbb_ToolOffsetType.Items.Add(MemoryType.LocalFile.ToString());
            cbb_ToolOffsetType.Items.Add(MemoryType.Registry.ToString());
            cbb_ToolOffsetType.Items.Add(MemoryType.SSD.ToString());
            // The Management memory type is offered only when a non-default controller model is
            // set.
            if (m_ctrlrModel != default(eControlModel))
            {
                cbb_ToolOffsetType.Items.Add(MemoryType.Management.ToString());
            }
            
            initialSettings();
            SetDefaultValues();
            // _DataList is emptied before the axis combos are refilled, so entries from an earlier
            // load cannot mix with the new ones.
            _DataList.Clear();
            LoadAxisType();
            LoadAxisEnum();
            LoadConnectType();
            LoadRotaryType();
            LoadRotaryPosition();

            try
            {
                MachineDef machineDef = new MachineDef();
                FailureReason reason = FailureReason.Success;
                // The InvariantCultureContext is disposed as soon as LoadMachineDef returns, so
                // its scope covers only the load call.
                using (new InvariantCultureContext())
                {
                    reason = machineDef.LoadMachineDef(m_ctrlrModel);
                }
                // Only a successful load is applied; on failure the controls keep the values set
                // by SetDefaultValues.
                if (reason == FailureReason.Success)
                    this.LoadSettings(machineDef);

                UpdateUITextDisplay();

                // Builds the path from the current working directory, not the executable folder,
                // e.g. <cwd>\NCControllers\<m_ctrlrName>\ with a trailing backslash.
                string strTCLFilePath = Directory.GetCurrentDirectory() + @"\NCControllers\" + m_ctrlrName + @"\";
                this.interp.tclSetVar("tcl_library", strTCLFilePath);

                int result = this.interp.InitInterpreter();
                // The PCD tab is shown only for one OEM value with PCD collection enabled; passing
                // true for a failed load makes the tab fall back to DefaultPCDSettings.
                ShowPCDCollectTabPage(NCGUtility.OEM == eOEMType.GarrolorAutomotive && this.IsPCDCollectEnalbed, reason != FailureReason.Success);
            }
            catch (Exception ex)
            {
                // Any exception in the block, including interpreter start-up, is logged and
                // reported with the data file name and document path; the rest of the load still
                // runs.
                Bugout.CreateException(ex);

                MessageBox.Show(string.Format(StringRes.MSG_FAILED_LOAD_SETTINGS, NCGUtility.OEMBehavior.DataFileName(),
                   NCGUtility.PublicDocPath), StringRes.MSG_ERROR);
            }

            
            CustomizedControls();

            InitializeEditBox();

            // X, Y and Z are created only when loading produced no axes at all.
            if (cb_axisName.Items.Count == 0)
                AddDefaultAxes();

            ShowRotaryTable(false);
        }

        /// <summary>
        /// Shows the PCD file collection pages and customized settings.
        /// </summary>
        /// <param name="bVisible"></param>
        private void ShowPCDCollectTabPage(bool bVisible, bool initialize)
        {
            if (bVisible)
            {
                // Removing and re-adding the page moves it to the end, so in both branches a
                // visible PCD tab ends up as the last tab.
                if (this.tabCtrl.TabPages.Contains(this.tp_ncCollect))
                {
                    this.tabCtrl.TabPages.Remove(this.tp_ncCollect);

                    this.tabCtrl.TabPages.Add(this.tp_ncCollect);
                }
                else
                    this.tabCtrl.TabPages.Add(this.tp_ncCollect);
            }
            else
            {
                if (this.tabCtrl.TabPages.Contains(this.tp_ncCollect))
                {
                    this.tabCtrl.TabPages.Remove(this.tp_ncCollect);
                }
            }

            // Defaults are applied independently of whether the page is shown.
            if (initialize)
            {
                DefaultPCDSettings();
            }
        }

        /// <summary>
        /// Empty hook; subclasses fill in controller-specific PCD defaults.
        /// </summary>
        protected virtual void DefaultPCDSettings()
        {
        }

        /// <summary>
        /// Check the Command Line to determine whether a debug log file is made and
        /// enables and sets the debug level.
        /// </summary>
        private void EnableLogFile()
        {
            uint debugLevel;
            String errorString;
            bool success;

            // Every argument is scanned, so with several -d switches the last valid one wins. For
            // example, "-d5" or "-D5" sets level 5, "-dx" sets 0, and a bare "-d" changes nothing.
            foreach (String arg in Environment.GetCommandLineArgs())
            {
                if (arg.Length >= 2 && (arg.Substring(0, 2) == "-d" || arg.Substring(0, 2) == "-D"))
                {
                    if (arg.Length > 2)
                    {
                        debugLevel = 0;
                        errorString = arg.Substring(2);
                        debugLevel = (uint)NCConvert.StringToInt(errorString, out success);
                        if (!success)
                            debugLevel = 0;

                         Bugout.m_debugLevel = debugLevel;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the default axes.
        /// </summary>
        private void AddDefaultAxes()
        {
            // Three enabled primary axes at rows 0 to 2 with numbers 1 to 3, all using connect
            // type ITEM_X.
            AxisDef xAxis = new AxisDef(true, "X", AxisType.Primary, MachineAxesEnum.XAxis, 1, eConnectType.ITEM_X, false);
            LoadAxisField(0, xAxis, true, false);

            AxisDef yAxis = new AxisDef(true, "Y", AxisType.Primary, MachineAxesEnum.YAxis, 2, eConnectType.ITEM_X, false);
            LoadAxisField(1, yAxis, true, false);

            AxisDef zAxis = new AxisDef(true, "Z", AxisType.Primary, MachineAxesEnum.ZAxis, 3, eConnectType.ITEM_X, false);
            LoadAxisField(2, zAxis, true, false);
        }

        /// <summary>
        /// Initializes the edit box.
        /// </summary>
        private void InitializeEditBox()
        {
            // Created hidden and zero-sized, and parented to cb_axisName, so the coordinates that
            // CreateEditBox sets later are relative to the combo box.
            editBox = new TextBox();
            editBox.Location = new Point(0, 0);
            editBox.Size = new Size(0, 0);
            editBox.Hide();

            this.cb_axisName.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.editBox});
            editBox.Text = "";

            editBox.KeyPress += new KeyPressEventHandler(EditOver);
            editBox.LostFocus += new EventHandler(FocusOver);
            editBox.BackColor = System.Drawing.Color.Beige;
            // The size is in pixels (15) because of GraphicsUnit.Pixel, not in points.
            editBox.Font = new Font("Varanda",
                                      15,
                                      FontStyle.Underline,
                                      GraphicsUnit.Pixel);
            editBox.ForeColor = System.Drawing.Color.Blue;
            editBox.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// Creates the edit box.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private void CreateEditBox(object sender)
        {
            // Needs a selected entry that is a cboDataList; the box is placed over that entry's
            // rectangle.
            int index = cb_axisName.SelectedIndex;
            Rectangle recr = cb_axisName.GetItemRectangle(index);
            string str = ((cboDataList)cb_axisName.Items[index]).Name;

            // Offsets and shrinks the rectangle. For example, with delta 2 an item at (0,17) sized
            // 120x17 gives a box at (2,19) sized 110x15.
            editBox.Location = new Point(recr.X + delta, recr.Y + delta);
            editBox.Size = new Size(recr.Width - 10, recr.Height - delta);
            editBox.Show();

            this.cb_axisName.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.editBox});
            editBox.Text = str;

            // Focus and select-all let the user type over the whole old name at once.
            editBox.Focus();
            editBox.SelectAll();

            editBox.KeyPress += new KeyPressEventHandler(EditOver);
            editBox.LostFocus += new EventHandler(FocusOver);

            
        }

        /// <summary>
        /// Check Unique Name
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        private bool CheckUniqueName(string name)
        {
            // Collects every entry except the one being edited, which is identified by the
            // selected name together with the selected axis's connect type.
            List<cboDataList> Templst = new List<cboDataList>();

            foreach (cboDataList data in _DataList)
            {
                if (data.Name != ((cboDataList)cb_axisName.Items[cb_axisName.SelectedIndex]).Name
                    || SelectedAxis.MCConnectType != data.MCConnectType)
                {
                    Templst.Add(data);
                }
            }

            bool bStatus = true;

            foreach (cboDataList temp in Templst)
            {
                // Names clash only when they match case-insensitively and also share the connect
                // type chosen in cb_ConnectType. For example, renaming to "x" fails if "X" already
                // exists with that connect type, but succeeds under a different one.
                if (string.Compare(temp.Name, name, true) == 0
                    && cb_ConnectType.SelectedItem.ToString() == GlobalEnumToString.ConnectTypeToString[temp.MCConnectType])
                {
                    bStatus = false;
                    return bStatus;
                }
            }

            return bStatus;
        }

        /// <summary>
        /// Focuses the over.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void FocusOver(object sender, EventArgs e)
        {
            // A non-unique name is dropped without a message; in both cases the box is hidden.
            // Stored names are upper-cased.
            if (CheckUniqueName(editBox.Text))
                ((cboDataList)cb_axisName.Items[cb_axisName.SelectedIndex]).Name = editBox.Text.ToUpper();

            editBox.Hide();
        }

        /// <summary>
        /// Edits the over.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void EditOver(object sender, KeyPressEventArgs e)
        {
            // Enter (13) commits the same way as losing focus; Escape (27) hides the box without
            // saving.
            if (e.KeyChar == 13)
            {
                if (CheckUniqueName(editBox.Text))
                    ((cboDataList)cb_axisName.Items[cb_axisName.SelectedIndex]).Name = editBox.Text.ToUpper();

                editBox.Hide();
            }
            if (e.KeyChar == 27)
                editBox.Hide();
        }

        /// <summary>
        /// Customizeds the controls.
        /// </summary>
        protected virtual void CustomizedControls()
        {
            // The default hides the USB tab; overrides decide which extra tabs a controller shows.
            ShowUSBTab(false);
        }

        /// <summary>
        /// Handles the FormClosed event of the configuration tool form.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosedEventArgs"/> instance containing the event data.</param>
        private void ConfigTool_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The interpreter handle is released before Application.Exit closes every open form.
            interp.ReleaseHandle();
            Application.Exit();
        }

        /// <summary>
        /// Handles the Click event of the btn_Load control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btn_Load_Click(object sender, EventArgs e)
        {
            if (opendlg.ShowDialog() == DialogResult.OK)
            {
                // The old axis entries are cleared before the chosen file is read.
                _DataList.Clear();

                MachineDef machineDef = new MachineDef();

                FailureReason reason = FailureReason.Success;
                using (new InvariantCultureContext())
                {
                    reason = machineDef.LoadMachineDef(opendlg.FileName, m_ctrlrModel);
                }
                // Only a missing macro or binary file rejects the file; other failure reasons
                // still pass the partly filled definition to LoadSettings.
                if (reason != FailureReason.MacroOrBinaryFileNotFound)
                    this.LoadSettings(machineDef);
                else
                    MessageBox.Show(StringRes.CONFIG_TOOL_NOT_FIND_CONTROLLER_SETTINGS, StringRes.CAP_CONFIG_TOOL);

                CrossThreadUtil.statusStripControl(this.ss_statusBar, this.tslbl_status, string.Empty);
            }
        }

        /// <summary>
        /// Handles the Click event of the btn_Exit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btn_Exit_Click(object sender, EventArgs e)
        {
            this.interp.ReleaseHandle();
            GC.Collect();
            Application.Exit();
        }

        /// <summary>
        /// Handles the Click event of the btn_Generate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btn_Generate_Click(object sender, EventArgs e)
        {
            // The flag is set before generating, so it reads true even while GenerateMacros runs.
            bAreMacrosGenerated = true;
            this.GenerateMacros();
        }

        /// <summary>
        /// Actions after the save operation.
        /// </summary>
        protected virtual void AfterSaveAction()
        {
        }

        /// <summary>
        /// Handles the Click event of the btn_Save control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Saving always precedes the overridable AfterSaveAction hook.
            this.SaveSettings();
            this.AfterSaveAction();
            
        }
        
        /// <summary>
        /// Handles the Click event of the btn_ReadMachine control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btn_ReadMachine_Click(object sender, EventArgs e)
        {
            try
            {
                // Axis controls are disabled before the read thread is created and re-enabled in
                // this handler's finally block.
                this.DisableAllAxisRows();
                Thread ThreadEvent = null;
                NCGThreadPool.Instance.CreateThread(ref ThreadEvent, new ThreadStart(ReadMachine),
                new CultureInfo(Utility.m_Language.Code), System.Threading.Thread.CurrentThread.CurrentCulture);
            }
            catch (Exception ex)
            {
                Bugout.CreateException(ex);
                Bugout.WriteFile(DebugLevels.Maximum, ex.StackTrace, false);
                MessageBox.Show(ex.Message, StringRes.CAP_CONFIG_TOOL);
            }
            finally
            {
                this.EnableAllAxisRows();
            }
        }

       /// <summary>
       /// DisableAllAxisRows and EnableAllAxisRows toggle the same five controls; keep the two
       /// lists matched.
       /// </summary>
       public void DisableAllAxisRows()
       {
            this.cb_axisName.Enabled = false; 
            this.ch_Enable.Enabled = false;
           this.panelAxis.Enabled = false;
           this.btn_createAxis.Enabled = false;
           this.tb_axisName.Enabled = false;
       }

       public void EnableAllAxisRows()
       {
           this.cb_axisName.Enabled = true; 
           this.ch_Enable.Enabled = true;
           this.panelAxis.Enabled = true;
           this.btn_createAxis.Enabled = true;
           this.tb_axisName.Enabled = true;
       }

        /// <summary>
        /// Handles the Click event of the btn_UploadProgram control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btn_UploadProgram_Click(object sender, EventArgs e)
        {
            try
            {
                // Upload is refused with a message until m_bUploadReady is set; otherwise
                // UploadProgram runs on a named pool thread.
                if (!m_bUploadReady)
                {
                    MessageBox.Show(StringRes.MSG_NEED_MACRO_PROGRAM, StringRes.CAP_CONFIG_TOOL);
                    return;
                }

                Thread ThreadEvent = null;
                NCGThreadPool.Instance.CreateThread(ref ThreadEvent, new ThreadStart(UploadProgram), "ConfigTool uploadProgram",
                new CultureInfo(Utility.m_Language.Code), System.Threading.Thread.CurrentThread.CurrentCulture);
            }
            catch (Exception ex)
            {
                Bugout.CreateException(ex);
                MessageBox.Show(ex.Message, StringRes.CAP_CONFIG_TOOL);
            }
        }

        private void btn_useDefault_Click(object sender, EventArgs e)
        {
            SetDefaultValues();
        }

        private void rb_MM_CheckedChanged(object sender, EventArgs e)
        {
            // Labels are refreshed first. Traverse and probing speeds are then reset to unit
            // defaults, 120 and 4 for inches or 3000 and 100 for millimetres, overwriting any
            // values the user entered.
            UpdateUITextDisplay();

            if (this.Unit == MeasurementUnits.English)
            {
                TraverseSpeed = 120;
                ProbingFeed = 4;
            }
            else
            {
                TraverseSpeed = 3000;
                ProbingFeed = 100;
            }

            UpdateRotarySpeed();

            // The load-probe macro is rebuilt on every unit change.
            SetLoadProbeMacro();
        }

        protected virtual void UpdateRotarySpeed()
        {
            // Default rotary speed is 40 for English units and 1000 otherwise; subclasses may
            // override.
            if (this.Unit == MeasurementUnits.English)
            {
                RotarySpeed = 40;
            }
            else
            {
                RotarySpeed = 1000.00;
            }
        }

        private void chk_HasG68_CheckedChanged(object sender, EventArgs e)
        {
            bool check = (sender as CheckBox).Checked;
            // The check box enables both radio buttons and the macro box together. Re-checking the
            // radio that matches m_coordRotType raises its CheckedChanged, which regenerates the
            // macro text.
            this.radio_G68.Enabled = this.radio_G682.Enabled = this.rtb_coordRotMacro.Enabled = check;
            if (this.m_coordRotType == CoordinateRotType.G68)
            {
                this.radio_G68.Checked = true;
            }
            else
            {
                this.radio_G682.Checked = true;
            }
        }

        protected virtual void radio_G68_CheckedChanged(object sender, EventArgs e)
        {
            // This handler covers both choices: when G68.2 is selected, this radio unchecks and
            // the else branch switches to the G68.2 template, which is why
            // radio_G682_CheckedChanged stays empty.
            bool check = (sender as RadioButton).Checked;
            if (check)
            {
                this.m_coordRotType = CoordinateRotType.G68;
                // The templates use placeholders {1} to {4}, filled here with the plane, major,
                // minor and rotation variable indices.
                this.CoordRotationMacro = String.Format(m_fmtCoordinatesRotMacroG68, m_iSV_G11ENABLE, m_iSV_G11PLANE, m_iSV_G11MAJOR, m_iSV_G11MINOR, m_iSV_G11ROTATION);
            }
            else
            {
                this.m_coordRotType = CoordinateRotType.G682;
                this.CoordRotationMacro = String.Format(m_fmtCoordinatesRotMacroG682, m_iSV_G11ENABLE, m_iSV_G11PLANE, m_iSV_G11MAJOR, m_iSV_G11MINOR, m_iSV_G11ROTATION);
            }
        }

        protected virtual void radio_G682_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rb_ethernet_CheckedChanged(object sender, EventArgs e)
        {
            // IP and port fields are visible only for Ethernet communication.
            ShowEthernetOption(CommType == eCommType.Ethernet);
        }

        private void AxisCheckChanged()
        {

            initNonLinearAxes();
        }

        private void cb_stackOrder_TextChanged(object sender, EventArgs e)
        {
            // If the typed text matches no item, the combo box reverts to the last selected text;
            // otherwise that text is remembered. This keeps the combo box limited to its list
            // entries.
            if ((sender as ComboBox).SelectedItem == null)
            {
                (sender as ComboBox).SelectedItem = currentSelTxt;
            }
            else
                currentSelTxt = (sender as ComboBox).SelectedItem.ToString();
        }

        public static void ControlKeyPress(Object sender,KeyPressEventArgs e)
        {
            // The pattern is tested against one character: '-', a digit, or '.' passes, and
            // backspace is let through separately; any other key is swallowed via Handled.
            String patternStr = "^-|[0-9]|\\.$";
            Regex pattern = new Regex(patternStr);
            if (!pattern.Match(e.KeyChar.ToString()).Success && e.KeyChar.ToString() != "\b")
            {
                e.Handled = true;
            }

            // KeyPress fires before the character is inserted, so this stores the text as it was
            // before the keystroke. It is one static field shared by every box, and the sender
            // must be a TextBoxWithKB.
            m_InputText = (sender as TextBoxWithKB).Text;
        }

        public static void ControlKeyPress(Object sender, KeyPressEventArgs e, InputType type)
        {
            String patternStr = "^-|[0-9]|\\.$";
            // Int_positive accepts digits only; Double_positive accepts digits and '.'; any other
            // type keeps the signed-decimal pattern.
            if (type == InputType.Int_positive)
                patternStr = "^[0-9]$";
            else if (type == InputType.Double_positive)
                patternStr = "^[0-9]|\\.$";

            Regex pattern = new Regex(patternStr);
            if (!pattern.Match(e.KeyChar.ToString()).Success && e.KeyChar.ToString()!="\b")
            {
                e.Handled = true;
            }

            m_InputText = (sender as TextBoxWithKB).Text;
        }

        /// <summary>
        /// Coltrol's textchanged.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void ControlTextChanged(Object sender, EventArgs e)
        {
            string text =( sender as TextBoxWithKB).Text.Trim();

            // Empty text is accepted. Text that fails IsValidValue, such as a pasted "1-2", is
            // reverted to the last accepted m_InputText; valid text becomes the new fallback.
            if (text == "")
            {
                (sender as TextBoxWithKB).Text = "";
            }
            else if (!IsValidValue(text, false))
            {
                (sender as TextBoxWithKB).Text = m_InputText;
            }
            else
            {
                m_InputText = text;
            }
        }

        /// <summary>
        /// Control's lost focus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void ControlLostFocus(Object sender, EventArgs e)
        {
            string text = (sender as TextBoxWithKB).Text.Trim();
            bool isValid = false;
            // Both branches do the same thing for non-empty text: parse it as a double and write
            // back its formatted value, or blank the box if parsing fails. For example, "1."
            // becomes "1". Empty text is left as is.
            if (!string.IsNullOrEmpty(text) && !IsNumber(text))
            {
                double temp = NCConvert.StringToDouble(text, out isValid);
                if (isValid)
                    (sender as TextBoxWithKB).Text = temp.ToString();
                else
                    (sender as TextBoxWithKB).Text = "";
            }
            else
            {
                if (text.Trim() != "")
                {
                    double temp = NCConvert.StringToDouble(text, out isValid);
                    if (isValid)
                        (sender as TextBoxWithKB).Text = temp.ToString();
                    else
                        (sender as TextBoxWithKB).Text = "";
                }
         
            }
        }

        public static bool IsValidValue(string p,bool finalCheck)
        {
            // Every character must be one of ".0123456789+-". indexOfP counts dots and indexOfM
            // counts digits.
            bool resutl = true;

            String pstr=".0123456789+-";

            int indexOfP = 0;
            int indexOfM = 0;
            
            for (int i = 0; i < p.Length; i++)
            {
                string num = p.Substring(i, 1);

                if (!pstr.Contains(num))
                {
                    resutl = false;
                    break;
                }

                if (p[i] == '.')
                    indexOfP++;
                else if (p[i] != '+' && p[i] !='-')
                    indexOfM++;

            }

           // A sign is allowed only at index 0, and at most one dot. For example, "+5" passes,
           // while "5-" and "1.2.3" fail.
           if ((p.LastIndexOf("-") > 0 || p.LastIndexOf('+') > 0) || indexOfP > 1)  resutl = false;


           // Only the final check demands at least one digit, so "-" or "" pass while typing but
           // fail when finalCheck is true.
           if (finalCheck && indexOfM < 1)
               resutl = false;

            return resutl;
        }

        public static bool IsNumber(string strNumber)
        {
            // Rejects characters other than digits, '.' and '-', and rejects any second dot or
            // second minus.
            Regex notNumberPatten = new Regex("[^0-9.-]");
            Regex twoDotPattern = new Regex("[0-9]*[.][0-9]*[.][0-9]*");
            Regex twoMinusPattern = new Regex("[0-9]*[-][0-9]*[-][0-9]*");
            string validPatten = "^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
            string validPatten2 = "^([-]|[0-9])[0-9]*$";
            // The final pattern needs a leading sign, dot or digit and must end in a digit: "-.5",
            // ".5" and "-5" pass, "5." and "1-2" fail.
            Regex validPattern = new Regex("(" + validPatten + ")|(" + validPatten2 + ")");
            return !notNumberPatten.IsMatch(strNumber) && !twoDotPattern.IsMatch(strNumber) && !twoMinusPattern.IsMatch(strNumber) && validPattern.IsMatch(strNumber);
        }

        private void TextBoxs_KeyPressForInteger(object sender, KeyPressEventArgs e)
        {
            // The TextBoxs_* handlers are thin adapters that let designer events reach the shared
            // static filters.
            ControlKeyPress(sender, e, InputType.Int_positive);
        }

        private void TextBoxs_KeyPressForPositive(object sender, KeyPressEventArgs e)
        {
            ControlKeyPress(sender, e, InputType.Double_positive);
        }

        private void TextBoxs_KeyPress(object sender, KeyPressEventArgs e)
        {
            ControlKeyPress(sender, e);
        }

        private void TextBoxs_TextChanged(object sender, EventArgs e)
        {
            ControlTextChanged(sender, e);
        }

        private void TextBoxs_LostFocus(object sender, EventArgs e)
        {
            ControlLostFocus(sender, e);
        }

        private void initNonLinearAxes()
        {
            // DetermineAxesType fills both counts. Exactly two linear and no non-linear axes hides
            // the spindle options. Any non-linear axis shows them plus the pivot list, and every
            // other case hides them.
            int linearNum = 0; int nonLinearNum = 0;
            MachineAxesEnum[] nonLinearAxesEnums;
            DetermineAxesType(ref linearNum, ref nonLinearNum, out nonLinearAxesEnums);

            if(linearNum == 2 && nonLinearNum==0)
            {
                //no pivot ,spindle.
                DisplaySpindleOptions(false);
            }
            else if(nonLinearNum > 0)
            {
                DisplaySpindleOptions(true);
                showPivotGroupTextBox();
            }
            else
            {
                DisplaySpindleOptions(false);
            }
        }

        protected virtual void GetPivotTypeList(out List<ePivotType> list)
        {
            // Default pivot choices; subclasses override this to offer a different set.
            list = new List<ePivotType>();
            list.Add(ePivotType.TableRotPivot);
            list.Add(ePivotType.PivotOnly);
        }

        private void showPivotGroupTextBox()
        {
            //refresh
            this.cb_pivotType.Visible = true;

            // Cleared before refilling so repeated calls do not duplicate entries. Display texts
            // come from PivotTypeToString, so each listed type needs an entry there.
            this.cb_pivotType.Items.Clear();

            List<ePivotType> list;
            GetPivotTypeList(out list);
            foreach (ePivotType type in list)
            {
                this.cb_pivotType.Items.Add(GlobalEnumToString.PivotTypeToString[type]);
            }
        }

        private void UpdateCommButtons(bool bReadMachineEnabled, bool bUploadProgramEnabled)
        {
            // For the Manual model the button states are never changed.
            if (m_ctrlrModel != eControlModel.Manual)
            {
                CrossThreadUtil.buttonControl(btn_ReadMachine, bReadMachineEnabled);
                CrossThreadUtil.buttonControl(btn_UploadProgram, bUploadProgramEnabled);
            }
        }

        /// <summary>
        /// Updates the speed labels with the current unit.
        /// </summary>
        protected void UpdateUITextDisplay()
        {
            this.lbl_MaxTraverseFeed.Text = string.Format(StringRes.PARAM_UI_MAX_TRAVERSE_SPEED, GetUnitString());
            this.lbl_ProbingFeed.Text = string.Format(StringRes.PARAM_UI_PROBING_FEED, GetUnitString());
           
            // Only gagepost_NCG_Active labels rotary speed in degrees per minute; every other type
            // uses the linear unit string.
            if (this.ControllerType == tagControllerType.gagepost_NCG_Active)
            {
                this.label8.Text = string.Format(StringRes.PARAM_UI_FAST_ROTARY_SPEED, StringRes.UI_DEGREE_MINUTE);
            }
            else
                this.label8.Text = string.Format(StringRes.PARAM_UI_FAST_ROTARY_SPEED, GetUnitString());
        }

        /// <summary>
        /// Gets the unit string.
        /// </summary>
        /// <returns></returns>
        private string GetUnitString()
        {
            // Inch-per-minute for English units; every other unit falls back to millimetres per
            // minute.
            string sUnit = "";
            if (this.Unit == MeasurementUnits.English)
            {
                sUnit = StringRes.UI_INCH_MINUTE;
            }
            else
            {
                sUnit = StringRes.UI_MM_MINUTE;
            }
            return sUnit;
        }

        /// <summary>
        /// Shows the ethernet option.
        /// </summary>
        /// <param name="bshow">if set to <c>true</c> [bshow].</param>
        private void ShowEthernetOption(bool bshow)
        {
            // The IP and port labels, port box and address control always share one visibility.
            this.lbl_ip.Visible = this.lbl_port.Visible = this.tb_Port.Visible =
            this.ipAddrCtrl.Visible = bshow;
        }

        protected virtual string GetToolChangeString()
        {
            // Default controller snippets; each ends its lines with "\n" because they are spliced
            // straight into macro text.
            return "T#20M06\n";
        }

        protected virtual string GetEnableProbeString()
        {
            return "M83\nG04X3.(PAUSE*FOR*PROBE*TURN*ON)\nM99\n";
        }

        protected virtual string GetDisableProbeString()
        {
            return "M84\nM99\n";
        }

        protected virtual void SetCoordinateRotationMacro()
        {
            // Format templates filled in later with String.Format. The macro reads parameters at
            // #[#31+n], with n supplied as {1} to {4}. Any literal brace added to the text would
            // break the formatting.
            this.m_fmtCoordinatesRotMacroG68 = @"#8=#[#31+{1}.]
#1=#[#31+{2}.]
#2=#[#31+{3}.]
#18=#[#31+{4}.]
IF[#8 EQ17.]GOTO100(G17*XY)
IF[#8 EQ18.]GOTO200(G18*ZX)
IF[#8 EQ19.]GOTO300(G19*YZ)
#3000=99(INVALID*PLANE)
GOTO1000
N100G17
G68 X#1 Y#2 R#18
GOTO1000
N200G18
G68 Z#1 X#2 R#18
GOTO1000
N300G19
G68 Y#1 Z#2 R#18
N1000
M99

";

            this.m_fmtCoordinatesRotMacroG682 = @"#8=#[#31+{1}.]
#1=#[#31+{2}.]
#2=#[#31+{3}.]
#18=#[#31+{4}.]
IF[#8 EQ17.]GOTO100(G17*XY)
IF[#8 EQ18.]GOTO200(G18*ZX)
IF[#8 EQ19.]GOTO300(G19*YZ)
#3000=99(INVALID*PLANE)
GOTO1000
N100
G68.2 X#1 Y#2 I#18 J0. K0.
GOTO1000
N200
G68.2 X#2 Z#1 I0. J#18 K0.
GOTO1000
N300
G68.2 Y#1 Z#2 I0. J0. K#18.
N1000
M99

";
            // The G68 variant is the initial default, and coordinate rotation starts disabled.
            this.CoordRotationMacro = String.Format(m_fmtCoordinatesRotMacroG68, m_iSV_G11ENABLE, m_iSV_G11PLANE, m_iSV_G11MAJOR, m_iSV_G11MINOR, m_iSV_G11ROTATION);
            this.HasCoordRotation = false;
        }

        protected virtual void SetLoadProbeMacro()
        {
            // The tool-change snippet is concatenated in before formatting, so it must not contain
            // braces either.
            m_fmtLoadProbeMacro = @"(LOAD*PROBE)
N10
IF[#20 GT 0.5]GOTO20
#3000={0}(PROBE*LOAD*ERROR)
#[#5+{1}.]={2}
GOTO900
N20
IF[#20 EQ {3}.]GOTO100
IF[#20 EQ #4120]GOTO100
" + GetToolChangeString() + @"N100
G43H#4120G91Z[-#[#31+{4}.]]F#[#31+{5}.]
G90
G53
#[#31+{6}.]=#TOOLZ(RECORD*TOOL*LENGTH)
M19
M05
G65PSUBENABLEPROBE(CALL*PROBE*ENABLE)
G65PSUBMOVETEST(CALL*MOVE*TEST)
N900
M99

";

            // Fills placeholders {0} to {6} in order. {0} is the bad-tool number and {2} is its
            // negation, {1} the status variable, {3} the skip value, and {4} to {6} the distance,
            // speed and tool-length offsets.
            this.LoadProbeMacro = String.Format(m_fmtLoadProbeMacro, m_iBadToolNumber, m_iMVCmdStatus, -1 * m_iBadToolNumber, m_iSkipLoadOnlyEnableProbe, m_iSV_SmallDist, m_iSV_SlowProbingSpeed, m_iSV_ToolLength);
        }

        protected virtual void SetEnableProbeMacro()
        {
            // Plain concatenation with no formatting, so no placeholders are resolved here.
            m_fmtEnableProbeMacro = ENABLE_PROBE + GetEnableProbeString() + "\n";
            this.EnableProbeMacro = m_fmtEnableProbeMacro;
        }

        protected virtual void SetSafeWristRotationMacro()
        {
            // By default no safe wrist rotation macro is produced.
            this.m_safeWristRotationMarco = string.Empty;
        }

        protected virtual void SetDisableProbeMacro()
        {
            m_fmtDisableProbeMacro = DISABLE_PROBE + GetDisableProbeString() + "\n";
            this.DisableProbeMacro = m_fmtDisableProbeMacro;
        }

        protected virtual void SetMoveTestMacro()
        {
            m_fmtMoveTestMacro = @"(MOVE*TEST*PROBE)
#2=0.(ENABLE*PROBE*TIMES)
#3=3.(MAX*ENABLE*PROBE*TIMES)
G91G01Z[-#[#31+{0}.]]F#[#31+{1}.]
G90
#1=#BEPOSZ (RECORD*BLOCK*END*POSITION)
N10
#2=#2+1.(INCR*ENABLE*TIMES)
G31G91Z-[#[#31+{2}.]*2.]F#[#31+{3}.]
G90
IF[[#1-#BEPOSZ]GT#[#31+{4}.]]GOTO500
IF[#2 LT #3]GOTO300
#3000=99.(PROBE*ENABLE*ERROR)
GOTO900
N300
G65PSUBENABLEPROBE(SMOOTH*OMM*PROBE*ENABLE*AGAIN)
GOTO10
N500(MOVE*BACK*TO*START*POINT)
G90
G31Z#1F#[#31+{5}.]
G40(CANCEL*RADIUS*COMPENSATION)
N900
M99

";
            // The slow probing speed index fills {1}, {3} and {5}, and the INPZ index fills {2}
            // and {4}; {0} is the small distance.
            this.MoveTestMacro = String.Format(m_fmtMoveTestMacro, m_iSV_SmallDist, m_iSV_SlowProbingSpeed, m_iSV_INPZ, m_iSV_SlowProbingSpeed, m_iSV_INPZ, m_iSV_SlowProbingSpeed);
        }

        protected virtual void SetStartProgramMacro()
        {
            this.StartProgramMacro = START_PROGRAM;
        }

        protected virtual void SetEndProgramMacro()
        {
            this.EndProgramMacro = END_PROGRAM;
        }

        #endregion

        protected void EnableHPPStatus(bool status)
        {
            // The two check boxes are always shown or hidden together.
            this.ck_hpp.Visible = status;
            this.ck_auto.Visible = status;
        }
    }
}
