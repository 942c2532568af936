/*
 * Runs the advanced tab of the configuration form: file deletion options, folder selection and
 * Windows sharing of the journal and request folders, the settings and variable base numbers, and
 * rotary axis setup. Handlers read a control, write the value into the cboDataList entry selected
 * in cb_axisName, then call UpdateRotCenters and AxisCheckChanged so dependent UI is refreshed.
 * The gb_pivot group box hosts one panel at a time, either tlp_pivot or tlp_referencetool, because
 * both setup methods clear it before adding theirs. m_referencetoollength caches the reference
 * tool length text while that panel is hidden and shown again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Utilities;
using Kinematics;
using System.Linq;
using GlobalResource;
namespace NCGAGE_ConfigTool.BaseControl
{
    public abstract partial class BaseConfigTool : Form
    {
        /// <summary>
        /// Parsed from the text box on every read, so the value is whatever the text currently
        /// holds; the setter writes value.ToString(), which follows the current culture's number
        /// format.
        /// </summary>
        public double DeletionTime
        {
            get
            {
                return NCConvert.StringToDouble(tb_deletionTime.Text);
            }
            set
            {
                tb_deletionTime.Text = value.ToString();
            }

        }
        /// <summary>
        /// The setter also shows or hides the expiry and deletion time fields, so assigning it from
        /// code keeps their visibility in step with the check box.
        /// </summary>
        public bool EnableFileDeletion
        {
            get
            {
                return ck_enableDeletion.Checked;
            }
            set
            {
                ck_enableDeletion.Checked = value;
                ShowFileDeletionOptions(value);
            }
        }
        public void ShowAdvancedTab(bool isShow)
        {
            if (isShow)
            {
                // Giving the page a TabControl parent puts it back into the tab list, and a null
                // parent removes it while keeping the page object and its controls for later.
                tabAdvanced.Parent = tabCtrl;

            }
            else
            {
                tabAdvanced.Parent = null;
            }
        }
        private void ShowFileDeletionOptions(bool isEnabled)
        {
            lbl_expireDays.Visible = isEnabled;
            lbl_deletionTime.Visible = isEnabled;
            tb_expireDays.Visible = isEnabled;
            tb_deletionTime.Visible = isEnabled;
        }
        private void ck_enableFileDeletion_CheckedChanged(object sender, EventArgs e)
        {
            // Routes the click through the property to update field visibility; assigning Checked
            // its current value raises no second CheckedChanged, so this does not recurse.
            EnableFileDeletion = (sender as CheckBox).Checked;
        }
        /// <summary>
        /// The dialog is preset only when the current text is an existing folder, and empty text
        /// clears the preset. On OK the result ends in exactly one backslash, e.g. both "C:\Data"
        /// and "C:\Data\" become "C:\Data\". On cancel the input is returned unchanged, so the text
        /// box keeps its value.
        /// </summary>
        private string GetSelectedPath(string path)
        {
            if (!String.IsNullOrEmpty(path))
            {
                bool isDir = Directory.Exists(path);
                if (isDir)
                {
                    folder.SelectedPath = path;
                }
            }
            else
                folder.SelectedPath = string.Empty;

            DialogResult result = folder.ShowDialog();
            if (result == DialogResult.OK)
            {
                path = folder.SelectedPath.TrimEnd(@"\".ToCharArray()) + @"\";
            }
            return path;
        }
        private void btn_srcFilepath_Click(object sender, EventArgs e)
        {
            tb_sourceFileDirectory.Text = GetSelectedPath(tb_sourceFileDirectory.Text);
        }

        private void btn_journalfilepath_Click(object sender, EventArgs e)
        {
            tb_journalFileDirectory.Text = GetSelectedPath(tb_journalFileDirectory.Text);
        }

        private void btn_requestfilepath_Click(object sender, EventArgs e)
        {
            tb_RequestFileDirectory.Text = GetSelectedPath(tb_RequestFileDirectory.Text);
        }


        private void chk_enablePCDCollect_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = chk_enablePCDCollect.Checked;
            ShowPCDCollectTabPage(isChecked, false);
        }
        /// <summary>
        /// Turns the source data, file directory and variable group boxes on or off together.
        /// </summary>
        private void EnablePCDCollect(bool bEnabled)
        {
            gb_sourcedata.Enabled = bEnabled;
            gb_Filedir.Enabled = bEnabled;
            gb_varaible.Enabled = bEnabled;
        }


        /// <summary>
        /// initAxisSetup runs first to redo visibility for the current axis type. The shown rotary
        /// type text is then mapped back to its enum key by scanning TableTypeToString, and if no
        /// entry matches, RotaryTableType keeps its old value.
        /// </summary>
        private void cb_rotaryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            initAxisSetup();
            if (cb_axisName.SelectedItem != null)
            {
                cboDataList cbDatalist = cb_axisName.SelectedItem as cboDataList;
                foreach (var type in GlobalEnumToString.TableTypeToString.Keys)
                {
                    if (GlobalEnumToString.TableTypeToString[type].Equals(cb_rotaryType.SelectedItem.ToString()))
                    {
                        cbDatalist.RotaryTableType = type;
                        break;
                    }
                }

                // This is a reference comparison with the second list entry, which is the only
                // rotary type given a table position here; Items[1] throws if the list has fewer
                // than two entries.
                if (cb_rotaryType.SelectedItem == cb_rotaryType.Items[1])
                {
                    ShowTablePosition(true);
                    if (cb_rotaryPosition.SelectedItem == null && cb_rotaryPosition.Items.Count > 0)
                    {
                        // With no position chosen yet, the axis's stored TablePosition, as its
                        // enum text, is offered as the selection.
                        cb_rotaryPosition.SelectedItem = cbDatalist.TablePosition.ToString();
                    }
                }
                else
                {
                    ShowTablePosition(false);
                }
                
                UpdateRotCenters();
                AxisCheckChanged();
            }
        }
        private void ShowTablePosition(bool isShow)
        {
            cb_rotaryPosition.Visible = isShow;
            lbl_RTPosition.Visible = isShow;
        }

        /// <summary>
        /// The MTM address, port and DFQ option can be edited only while the service check box is
        /// ticked.
        /// </summary>
        private void cb_enable_mtm_service_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb_enable_mtm_service = sender as CheckBox;
            cbb_mtm_ip.Enabled = cb_enable_mtm_service.Checked;
            tb_mtm_port.Enabled = cb_enable_mtm_service.Checked;
            cb_enable_DFQ.Enabled = cb_enable_mtm_service.Checked;
        }

        private void share(string dir)
        {
            // The share name is the last path segment, and the same name is used for both
            // permission grants below. A path ending in a separator gives an empty name, so the
            // trailing backslash that the folder picker adds is trimmed first.
            dir = dir.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            // The lookup in ReturnDetails turns the returned status into the text shown in the
            // status bar. The two permission grants below are requested whatever that status is.
            var status = WindowsShare.Create(dir, Path.GetFileName(dir), "PCDMIS NC Collect", null);
            CrossThreadUtil.statusStripControl(ss_statusBar, tslbl_status, WindowsShare.ReturnDetails[status]);
            string yourDomain = Environment.UserDomainName;

            SetSharePermission.AddPermissions(Path.GetFileName(dir), yourDomain, "Administrators");
            SetSharePermission.AddPermissions(Path.GetFileName(dir), yourDomain, "Everyone");
        }

        private void btnShare_Click(object sender, EventArgs e)
        {
            string journalFile = tb_journalFileDirectory.Text;
            string requestFile = tb_RequestFileDirectory.Text;
            try
            {
                if (!string.IsNullOrWhiteSpace(journalFile) && !string.IsNullOrWhiteSpace(requestFile))
                {
                    var Files = new List<string> { journalFile, requestFile };
                    // Builds candidate prefixes of the first path from the shortest path's length
                    // down to zero, keeps those every path starts with, and takes the first, which
                    // is the longest common prefix. The zero-length prefix always matches, so the
                    // sequence is never empty.
                    var common = Enumerable.Range(0, Files.Min(s => s.Length) + 1).Reverse().Select(len => new { len, possibleMatch = Files.First().Substring(0, len) })
                                             .Where(p => Files.All(s => s.StartsWith(p.possibleMatch))).Select(ag => ag.possibleMatch);
                    // If there is no named common folder (for example when the only shared
                    // prefix is empty or a drive root), each folder is shared on its own below.
                    if (common.Any())
                    {
                        // The prefix can end in the middle of a folder name, so GetDirectoryName
                        // cuts it back to a whole folder. Example: "C:\NC\Journal\" and
                        // "C:\NC\Request\" share "C:\NC\", giving "C:\NC". "C:\NC\Jour\" and
                        // "C:\NC\Journal\" share "C:\NC\Jour", which also gives "C:\NC".
                        string dir = common.First().Length > 0 ? Path.GetDirectoryName(common.First()) : null;
                        if (!string.IsNullOrEmpty(dir) && !string.IsNullOrEmpty(Path.GetFileName(dir)))
                        {
                            if (!Directory.Exists(dir))
                            {
                                Directory.CreateDirectory(dir);
                            }
                            share(dir);

                            // The common parent now covers both folders, so the separate sharing
                            // below is skipped.
                            return;
                        }
                    }
                }
                // Also reached when only one of the two paths is filled in. Each folder is created
                // if missing and shared under its own last segment.
                if (!string.IsNullOrWhiteSpace(journalFile))
                {
                    if (!Directory.Exists(journalFile))
                    {
                        Directory.CreateDirectory(journalFile);
                    }
                    share(journalFile);
                }
                if (!string.IsNullOrWhiteSpace(requestFile))
                {
                    if (!Directory.Exists(requestFile))
                    {
                        Directory.CreateDirectory(requestFile);
                    }
                    share(requestFile);
                }
            }
            catch (Exception ex)
            {
                // Any failure to create a folder or share it stops the handler, and the exception
                // message is shown in the status bar. If the journal folder fails, the request
                // folder is not shared.
                CrossThreadUtil.statusStripControl(ss_statusBar, tslbl_status, ex.Message);
            }
        }
        private void chk_Use_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = (sender as CheckBox).Checked;
            // While chk_Use is ticked the base numbers cannot be typed in. The stored
            // VariableAddress and SettingsBase are then copied back into their UI values.
            tb_VarBase.Enabled = tb_SettingBase.Enabled = !isChecked;
            UIVariableAddress = VariableAddress;
            UISettingsBase = SettingsBase;
        }

        private void tb_SettingBase_TextChanged(object sender, EventArgs e)
        {

            // Only a hand-entered base is copied into SettingsBase. The two derived variables
            // below are recomputed whether or not chk_Use is ticked.
            if (!chk_Use.Checked)
            {
                SettingsBase = UISettingsBase;

            }
            int nSetting = NCConvert.StringToInt(tb_SettingBase.Text);
            // Fixed offsets from the settings base, e.g. base 500 gives measure variable "527" and
            // collect variable "528".
            MeasureVariable = string.Format("{0}", nSetting + 27);
            CollectVariable = string.Format("{0}", nSetting + 28);
        }
        private void tb_VarBase_TextChanged(object sender, EventArgs e)
        {
            // Like the settings base, the typed address is kept only while chk_Use is unticked.
            if (!chk_Use.Checked)
            {
                VariableAddress = UIVariableAddress;
            }
        }
        private void initAxisSetup()
        {

            // The wrist-at-zero box is hidden on every call. Rotate data is shown for RotaryHead
            // and Wrist axes, and rotary table options only for RotaryHead. combo_AxisType must
            // have a selection, or ToString throws.
            gb_wristAtZero.Visible = false;
            if (combo_AxisType.SelectedItem.ToString() == GlobalEnumToString.AxisTypeToString[AxisType.RotaryHead] || combo_AxisType.SelectedItem.ToString() == GlobalEnumToString.AxisTypeToString[AxisType.Wrist])
            {
                ShowRotateData(true);
            }
            else
                ShowRotateData(false);

            if (combo_AxisType.SelectedItem.ToString() == GlobalEnumToString.AxisTypeToString[AxisType.RotaryHead])
            {
                ShowRotaryTable(true);
            }

            else
            {
                ShowRotaryTable(false);
            }
            if (cb_rotaryType.SelectedItem != null)
            {
                if (cb_rotaryType.Visible && cb_rotaryType.SelectedItem.ToString() == StringRes.PCD_STACKED_TABLE)
                {
                    ShowTablePosition(true);
                }
                else
                {
                    ShowTablePosition(false);
                }
                if (cb_rotaryPosition.SelectedItem != null)
                {
                    // The pivot box appears only for a visible stacked table in the lower position
                    // on a MOTIONPRO2 controller. With no position selected, its visibility is
                    // left as it was.
                    if (cb_rotaryType.Visible && cb_rotaryType.SelectedItem.ToString() == StringRes.PCD_STACKED_TABLE && cb_rotaryPosition.Visible && cb_rotaryPosition.SelectedItem.ToString() == StringRes.PCD_LOWER && ControllerType == tagControllerType.MOTIONPRO2)
                    { gb_pivot.Visible = true; }
                    else
                        gb_pivot.Visible = false;
                }
            }
        }

        private void cb_rotaryPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            if (cb_axisName.SelectedItem != null)
            {
                cboDataList cbDatalist = cb_axisName.SelectedItem as cboDataList;
                foreach (var current in GlobalEnumToString.TablePositionToString.Keys)
                {
                    // Maps the shown position text back to its enum key, and leaves TablePosition
                    // unchanged if none matches.
                    if (GlobalEnumToString.TablePositionToString[current].Equals(cb_rotaryPosition.SelectedItem.ToString()))
                    {
                        cbDatalist.TablePosition = current;
                        break;
                    }
                }
            }
            // The pivot box is hidden before the centres are refreshed, so CustomSettings starts
            // from a hidden box.
            DisplayRotaryOptions(false);
            UpdateRotCenters();
            AxisCheckChanged();
            CustomSettings();            
        }

        private void rb_M323_M423_CheckedChanged(object sender, EventArgs e)
        {
            SetLoadProbeMacro();
        }
        private void tb_OffSet_TextChangedEventHandler(object sender, EventArgs e)
        {
            if (cb_axisName.SelectedItem != null)
            {
                cboDataList cbDatalist = cb_axisName.SelectedItem as cboDataList;
                // Stored as raw text on the selected axis. AxisCheckChanged still runs when no
                // axis is selected.
                cbDatalist.AxisOffset = tb_OffSet.Text;
            }

            AxisCheckChanged();
        }
        private void EnablePivotSetup(bool bEnabled)
        {
            // Clearing drops whichever panel the box held, so tlp_pivot is the only one hosted
            // after enabling.
            gb_pivot.Controls.Clear();
            if (bEnabled)
            {
                gb_pivot.Controls.Add(tlp_pivot);
                tlp_pivot.Dock = DockStyle.Fill;
            }
            DisplayRotaryOptions(bEnabled);
            tlp_pivot.Visible = bEnabled;
        }
        protected void EnableToolLengthSetup(bool bEnabled)
        {
            // Enabling while the reference panel is already hosted and visible returns early, so
            // the length already entered is not blanked.
            if (bEnabled && IsToolLengthReferenceEnabled())
                return;
            gb_pivot.Controls.Clear();
            tlp_referencetool.Visible = bEnabled;
            if (bEnabled)
            {
                gb_pivot.Controls.Add(tlp_referencetool);
                tlp_referencetool.Dock = DockStyle.Fill;
                CrossThreadUtil.textControl(textBoxWithKB_refertoollength, string.Empty);
            }
            DisplayRotaryOptions(bEnabled);
        }
        private void DisplayRotaryOptions(bool bDisplayed)
        {
            if (tlp_referencetool.Visible)
            {
                // Caches the current length, formatted as text, before the box is hidden, so
                // hiding and showing again keeps the value.
                m_referencetoollength = Convert.ToString(ReferenceToolLength);
            }
            gb_pivot.Visible = bDisplayed;

            if (bDisplayed && tlp_referencetool.Visible)
            {
                // Writes the cached value back through the setter; an empty cache is treated as
                // "0", which leaves the field blank and editable.
                ReferenceToolLength = Convert.ToDouble(String.IsNullOrEmpty(m_referencetoollength) ? "0" : m_referencetoollength);
            }
            
        }
        protected bool IsToolLengthReferenceEnabled()
        {
            if (gb_pivot.Visible && tlp_referencetool.Visible)
            {
                // True only when both the box and the panel are visible and the panel is the one
                // hosted in the box.
                if (gb_pivot.Controls.Count > 0 && gb_pivot.Controls.Contains(tlp_referencetool))
                {
                    return true;
                }
            }
            return false;
        }
        protected double ReferenceToolLength
        {
            get { return NCConvert.StringToDouble(CrossThreadUtil.getControlText(textBoxWithKB_refertoollength)); }
            set
            {
                CrossThreadUtil.textControl(textBoxWithKB_refertoollength, value.ToString());
                m_referencetoollength = value.ToString();
                // A zero length leaves the field blank and enabled for input. Any other value,
                // e.g. 12.5, keeps the text but disables the panel.
                if (value == 0)
                {
                    EnableReferenceToolLength(true);
                    RemoveText_ReferenceToolLength();
                }
                else
                {
                    EnableReferenceToolLength(false);
                }

            }
        }
        private void RemoveText_ReferenceToolLength()
        {
            CrossThreadUtil.textControl(textBoxWithKB_refertoollength, string.Empty);
            // Clears the text and the cache together, so a later DisplayRotaryOptions restores
            // zero, not the old value.
            m_referencetoollength = string.Empty;
        }    
        private void EnableReferenceToolLength(bool bEnabled)
        {
            CrossThreadUtil.enableControl(tlp_referencetool, bEnabled);
        }
        private bool IsReferenceToolLengthEnabled()
        {
            return tlp_referencetool.Enabled;
        }
        private void tb_MacroAxis_TextChangedEventHandler(object sender, EventArgs e)
        {
            if (cb_axisName.SelectedItem != null)
            {
                cboDataList cbDatalist = cb_axisName.SelectedItem as cboDataList;
                // Same pattern as the offset: raw text goes onto the selected axis, then the axis
                // check runs.
                cbDatalist.MacroAxis = tb_MacroAxis.Text;
            }

            AxisCheckChanged();
        }

        private void rb_G31_G00_CheckedChanged(object sender, EventArgs e)
        {
        }


        private void ShowWristMacroOption(bool bEnabled)
        {
            // The G00/G31 choice is shown only for SOUND_M8 and SOUND_M7 controllers; every other
            // case hides both buttons.
            if (bEnabled && ( ControllerType == tagControllerType.SOUND_M8 || ControllerType == tagControllerType.SOUND_M7))
            {
                rb_G00.Visible = bEnabled;
                rb_G31.Visible = bEnabled;
            }
            else
            {
                rb_G00.Visible = false;
                rb_G31.Visible = false;
            }
        }
        protected string GetControllerString()
        {
            tagControllerType controllertype;
            try
            {
                // With an empty combo text the method returns "NONE". A non-empty name that maps
                // to NONE, or any exception, returns an empty string.
                controllertype = tagControllerType.NONE;
                var stringName = CrossThreadUtil.returnComboText(cbb_ControllerType);
                if (!string.IsNullOrEmpty(stringName))
                {
                    controllertype = StringNameToControllerType(stringName);
                    if (controllertype == tagControllerType.NONE)
                    {
                        return string.Empty;
                    }
                }
                return controllertype.ToString();
            }
            catch (Exception)
            {
            }
            return string.Empty;
        }
        /// <summary>
        /// Empty here; this is the point where derived forms react to the hpp check box.
        /// </summary>
        protected virtual void HPPChanged()
        {
        }
        private void Ck_hpp_CheckedChanged(object sender, EventArgs e)
        {
            HPPChanged();
        }
        protected override void Dispose(bool disposing)
        {
            // Standard form disposal: the designer component container is disposed only on an
            // explicit Dispose, then the base form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }

}
