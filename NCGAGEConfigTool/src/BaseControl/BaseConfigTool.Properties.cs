/*
 * Localizes the captions of a Windows Forms configuration form from a string resource table and
 * exposes the form's settings as typed properties. Most properties read or write one control
 * directly, converting text with NCConvert or going through CrossThreadUtil helpers.
 * VariableAddress, SettingsBase, VendorCode, HasSubSpindle and the reference zero offsets are held
 * in fields or auto-properties and are not tied to any control. Some setters depend on other
 * state. ShiftAxisParameter reads the shift checkbox, CommType reads ControllerType, and
 * dominantRTAxis uses the axes reported by DetermineAxesType, so the order in which a
 * configuration is loaded matters.
 */
using System;
using System.Windows.Forms;
using Kinematics;
using GlobalResource;
using Utilities;
using HelperLib;
using Utility.NC.Metrology;
using Garrolor.Software.NCGage.HelperLib;

namespace NCGAGE_ConfigTool.BaseControl
{
    public abstract partial class BaseConfigTool : System.Windows.Forms.Form
    {
        /// <summary>
        /// Assigns every caption from StringRes, so it must run after the controls exist; any
        /// control still null here throws. Calling it again after the resource culture changes
        /// re-localizes the form in place.
        /// </summary>
        protected void InitialResourceString()
        {
            tabPage1.Text = StringRes.PCD_GENERAL;
            tabPage2.Text = StringRes.Form_Caption_Parameters;
            tabPage3.Text = StringRes.PCD_AXIS_SETUP;
            tabProbe.Text = StringRes.PCD_PROBE;
            tabPage4.Text = StringRes.PCD_KEYBOARD_SETUP;            
            tabPage6.Text = StringRes.PCD_USB_SETUP;
            tabAdvanced.Text = StringRes.PCD_ADVANCED;
            groupBox5.Text = StringRes.PCD_UNIT;                        
            label1.Text = StringRes.PCD_MACHINE_NAME;
            lbl_ip.Text = StringRes.PCD_IP_ADDRESS;
            lbl_port.Text = StringRes.PCD_PORT;
            label2.Text = StringRes.PCD_CONTROLLER_TYPE;
            rb_ethernet.Text = StringRes.PCD_ETHERNET;
            gb_Credentials.Text = StringRes.PCD_PELVAVEL_API_PASSWORD;
            chk_HasCoordRotation.Text = StringRes.PCD_COORDINATE_ROTATION_MACRO;
            lbl_encrypt.Text = StringRes.PCD_ENCRYPTION_KEY;
            lbl_macroFile.Text = StringRes.PCD_MACRO_FILE;
            chk_toolnumberGT200.Text = StringRes.PCD_TOOL_NUMBER_GT;
            groupBox9.Text = StringRes.PCD_SPINDLE_POSITIONING;
            groupBoxClamp.Text = StringRes.PCD_CLAMP_OR_UNCLAMP_SPINDLE;
            lblUnclamp.Text = StringRes.PCD_UNCLAMP;
            lblClamp.Text = StringRes.PCD_CLAMP;
            btn_useDefault.Text = StringRes.PCD_USE_DEFAULT;
            btn_Load.Text = StringRes.PCD_LOAD_CONFIGURATION;
            btn_Save.Text = StringRes.PCD_SAVE_CONFIGURATION;
            btn_ReadMachine.Text = StringRes.PCD_READ_MACHINE;
            btn_Generate.Text = StringRes.PCD_GENERATE_MACRO_PROGRAM;
            btn_UploadProgram.Text = StringRes.PCD_UPLOAD_PROGRAM;
            btn_Exit.Text = StringRes.PCD_EXIT;
            lbl_department.Text = StringRes.PCD_DEPARTMENT;
            lbl_location.Text = StringRes.PCD_LOCATION;
            lbl_serialNumber.Text = StringRes.PCD_SERIAL_NUMBER;
            lbl_cost.Text = StringRes.PCD_COST_NUMBER;
            lbl_inventory.Text = StringRes.PCD_INVENTORY_ID_NUMBER;
            groupBox2.Text = StringRes.PCD_SPEED;
            lbl_MaxTraverseFeed.Text = StringRes.PCD_FAST_PROBING_FEED_RATE_STRING;
            lbl_ProbingFeed.Text = StringRes.PCD_SLOW_PROBING_FEED_RATE_STRING;
            label8.Text = StringRes.PCD_FAST_ROTARY_SPEED_STRING;
            groupBox7.Text = StringRes.PCD_TOOL;
            lbl_toolNumAddr.Text = StringRes.PCD_TOOL_NUMBER_ADDRESS;
            label18.Text = StringRes.PCD_NODE_TOOL_OFFSET_TYPE;
            groupBox3.Text = StringRes.PCD_ADDRESS;
            label11.Text = StringRes.PCD_VARIABLES_BASE;
            label9.Text = StringRes.PCD_SETTINGS_BASE;
            label10.Text = StringRes.PCD_PROGRAM_NUMBER;
            gb_probe.Text = StringRes.PCD_PROBE;
            label15.Text = StringRes.PCD_PROBE_BIT_PLC_ADDRESS;
            chk_Use.Text = StringRes.PCD_MACRO_VARIABLES_FOR_MACHINE;
            label29.Text = StringRes.PCD_AXIS_DISPLAY_NAME;
            btn_createAxis.Text = StringRes.PCD_ADD;
            btn_remove.Text = StringRes.PCD_REMOVE;
            btn_Up.Text = StringRes.PCD_UP;
            btn_Down.Text = StringRes.PCD_DOWN;
            checkBox_twoTurret.Text = StringRes.PCD_TWO_TURRETS;
            ch_Enable.Text = StringRes.PCD_ENABLE;
            label30.Text = StringRes.PCD_MACRO_AXIS_NAME;
            label48.Text = StringRes.PCD_ADDRESS_OFFSET;
            // The minus and plus signs are prepended here, so both limit labels share the single
            // PCD_LIMIT resource string.
            label49.Text = "-" + StringRes.PCD_LIMIT;
            label50.Text = "+" + StringRes.PCD_LIMIT;
            lbl_RTType.Text = StringRes.PCD_ROTARY_TABLE_TYPE;
            label51.Text = StringRes.PCD_GAUGING_AXIS_TYPE;
            label47.Text = StringRes.PCD_KINEMATICS_TYPE;
            label54.Text = StringRes.PCD_MACHINE_COMPONENT;
            label52.Text = StringRes.PCD_UNLOCK;
            label53.Text = StringRes.PCD_LOCK;
            lbl_RTPosition.Text = StringRes.PCD_ROTARY_TABLE_POSITION;
            groupBox_Pivot.Text = StringRes.PCD_PIVOT;
            label46.Text = StringRes.PCD_TYPE;
            label45.Text = StringRes.PCD_NAME_DISTANCE;
            label3.Text = StringRes.PCD_REFERENCE_TOOL_LENGTH;
            groupBox_Rotate.Text = StringRes.PCD_ROTATE;
            ck_Clockwise.Text = StringRes.PCD_CLOCKWISE;
            gb_TSeriesSettings.Text = StringRes.PCD_TURNING_MACHINE_SETTINGS;
            // The colon is appended in code because the resource string has none, and the checkbox
            // sits directly before the parameter textbox.
            chk_ReadShiftAxis.Text =StringRes.PCD_AXIS_SHIFT_AT_PARAMETER+":";
            label7.Text = StringRes.PCD_ENABLE_PROBE_MACRO;
            label24.Text = StringRes.PCD_LOAD_PROBE_MACRO;
            label4.Text = StringRes.PCD_START_PROGRAM_MACRO;
            label14.Text = StringRes.PCD_DISABLE_PROBE_MACRO;
            label25.Text = StringRes.PCD_MOVE_TEST_MACRO;
            label5.Text = StringRes.PCD_END_PROGRAM_MACRO;
            gbKeyboard.Text = StringRes.PCD_KEYBOARD;
          
            ck_enableKeyboard.Text = StringRes.PCD_ENABLE_KEYBOARD;
            lb_backColor.Text = StringRes.PCD_BACK_COLOR;
            gbCharacter.Text = StringRes.PCD_CHARACTER;
            label20.Text = StringRes.PCD_SIZE;
            label21.Text = StringRes.PCD_COLOR;
            gbKey.Text = StringRes.PCD_KEY_STYLE;
            label22.Text = StringRes.PCD_SIZE;
            label23.Text = StringRes.PCD_FRAME_COLOR;
            gbBackColor.Text = StringRes.PCD_BACK_COLOR;
            label26.Text = StringRes.PCD_NORMAL_TIME;
            label27.Text = StringRes.PCD_HOVER;
            label28.Text = StringRes.PCD_PRESS;
            btn_DetectUS0.Text = StringRes.PCD_DETECT_US0;
            btn_DetectUS1.Text = StringRes.PCD_DETECT_US1;
            rb_G31.Text = StringRes.CONFIG_TOOL_WRIST_ROTATION_MACRO_G31;
            rb_G00.Text = StringRes.CONFIG_TOOL_WRIST_ROTATION_MACRO_G00;
            ck_auto.Text = StringRes.PCD_AUTO_ONOFF;
            ck_hpp.Text = StringRes.PCD_HPP;
            ck_enableDeletion.Text = StringRes.PCD_ENABLE_FILE_DELETION;
            lbl_expireDays.Text = StringRes.PCD_EXPIRE_DAYS;
            lbl_deletionTime.Text = StringRes.PCD_DELETION_TIME;
            tp_ncCollect.Text = StringRes.PCD_NC_COLLECT;
            groupBox4.Text = StringRes.PCD_SETTINGS;
            chk_enablePCDCollect.Text = StringRes.CONFIG_TOOL_PCD_SETTING_ENABLE;
            gb_sourcedata.Text = StringRes.CONFIG_TOOL_PCD_SETTING_SOURCE_DATA;
            lbl_src_filename.Text = StringRes.CONFIG_TOOL_PCD_SETTING_SRC_FILENAME;
            lbl_filedir.Text = StringRes.CONFIG_TOOL_PCD_SETTING_SRC_FILE_PATH;
            gb_Filedir.Text = StringRes.CONFIG_TOOL_PCD_SETTING_SRC_FILEDIR;
            lbl_journalfile.Text = StringRes.CONFIG_TOOL_PCD_SETTING_JOURNALFILE;
            lbl_requestfile.Text = StringRes.CONFIG_TOOL_PCD_SETTING_REQUESTFILE;
            gb_varaible.Text = StringRes.CONFIG_TOOL_PCD_SETTING_VARIABLE;
            lbl_measurevar.Text = StringRes.CONFIG_TOOL_PCD_SETTING_VARIABLE_MEAS;
            lbl_collectvar.Text = StringRes.CONFIG_TOOL_PCD_SETTING_VARIABLE_COLLECT;
            tabAdvanced.Text = StringRes.PCD_ADVANCED;
            cb_enable_mtm_service.Text = StringRes.CONFIG_TOOL_MTM_Enable_Service;
            cb_enable_DFQ.Text = StringRes.CONFIG_TOOL_MTM_Enable_DFQ_Transmission;
            lbl_mtm_ip.Text = StringRes.PCD_IP_ADDRESS;
            lbl_mtm_port.Text = StringRes.PCD_PORT;
        }
        #region Properties
        /// <summary>
        /// The setter also enables or disables the parameter textbox so it follows the checkbox.
        /// The getter reports only the checkbox state.
        /// </summary>
        public bool UseShiftAxis
        {
            get
            {
                return chk_ReadShiftAxis.Checked;
            }
            set
            {
                chk_ReadShiftAxis.Checked = value;
                tb_shiftParameter.Enabled = value;
            }
        }
        /// <summary>
        /// Returns the shift parameter only while the shift checkbox is ticked. For example, with
        /// the box ticked, text "12" gives 12. With the box unticked, or text that is not an
        /// integer, the result is 0, because TryParse leaves 0 in parameter on failure.
        /// </summary>
        public int ShiftAxisParameter
        {
            get
            {
                int parameter = 0;
                if (chk_ReadShiftAxis.Checked==true)
                {
                    if (int.TryParse(tb_shiftParameter.Text, out parameter) == true)
                    {
                        if (parameter > 0)
                        {
                            return parameter;
                        }
                    }                    
                }
                return parameter;
            }
            set
            {
                // The setter also depends on the checkbox. Set UseShiftAxis before this property,
                // or the number is discarded and the textbox is cleared.
                if (chk_ReadShiftAxis.Checked == true)
                {
                    tb_shiftParameter.Text = value.ToString();
                }
                else
                    tb_shiftParameter.Text = string.Empty;
            }
        }
        /// <summary>
        /// Meaningful only on machines with exactly two rotary axes. In that case it returns the
        /// rotary axis stored at _DominantIndex. For any other count it returns the untilNumOfAxes
        /// sentinel.
        /// </summary>
        public MachineAxesEnum dominantRTAxis
        {
            get
            {
                MachineAxesEnum[] rotaryAxes;
                int rotaryAxesCnt = 0;
                int linearAxisCnt = 0;
                // Recomputes the axis classification on every read, so the result follows the
                // current axis list and is never cached.
                DetermineAxesType(ref rotaryAxesCnt, ref linearAxisCnt, out rotaryAxes);
                if (rotaryAxesCnt == 2)
                {
                    return rotaryAxes[_DominantIndex];
                }
                else
                {
                    return MachineAxesEnum.untilNumOfAxes;
                }
            }
            set
            {
                // Assigning the sentinel is ignored. Otherwise the index of the matching rotary
                // axis is stored, and a value that matches neither of the first two rotary axes
                // leaves _DominantIndex unchanged.
                if (value != MachineAxesEnum.untilNumOfAxes)
                {
                    MachineAxesEnum[] rotaryAxes;
                    int rotaryAxesCnt = 0;
                    int linearAxisCnt = 0;
                    DetermineAxesType(ref rotaryAxesCnt, ref linearAxisCnt, out rotaryAxes);
                    for (int axis = 0; axis < 2; axis++)
                    {
                        if (value == rotaryAxes[axis])
                        {
                            _DominantIndex = axis;
                            break;
                        }
                    }
                }
            }
        }
        public bool HasCoordRotation
        {
            get { return chk_HasCoordRotation.Checked; }
            // When the checkbox already holds the requested value, it is flipped to the opposite
            // first. Checked therefore always changes before the final assignment, so any
            // CheckedChanged handler runs and ends on the requested state, even when the value is
            // unchanged.
            set
            {
                if (chk_HasCoordRotation.Checked == value)
                    chk_HasCoordRotation.Checked = !value;

                chk_HasCoordRotation.Checked = value;
            }
        }
        public string CoordRotationMacro
        {
            get { return rtb_coordRotMacro.Text; }
            set { rtb_coordRotMacro.Text = value; }
        }
        public string OutputFileName
        {
            get { return tb_OutputFile.Text; }
            set { tb_OutputFile.Text = value; }
        }        
        /// <summary>
        /// The combo box items must be MemoryType member names. The selected item's text is parsed
        /// back with Enum.Parse, and the setter selects the item matching the enum name.
        /// </summary>
        public MemoryType ToolOffsetType
        {
            get
            {
                return (MemoryType)Enum.Parse(typeof(MemoryType), CrossThreadUtil.getComboBoxSelectedItem(this, cbb_ToolOffsetType).ToString());
            }
            set
            {
                CrossThreadUtil.setComboBoxSelectedItem(this, cbb_ToolOffsetType, value.ToString());
            }
        }
        public tagControllerType ControllerType
        {
            // With nothing selected, this returns the ctrltypeEndList sentinel instead of parsing.
            // Callers can treat that sentinel as "no controller chosen".
            get
            {
                object selObj = CrossThreadUtil.getComboBoxSelectedItem(this, cbb_ControllerType);
                if (selObj == null)
                {
                    return tagControllerType.ctrltypeEndList;
                }
                else
                {
                    // Text conversion goes through the virtual pair below, so a derived form can
                    // show its own display names. Its two overrides must round-trip each value.
                    return StringNameToControllerType(selObj.ToString());
                }
            }
            set
            {
                CrossThreadUtil.setComboBoxSelectedItem(this, cbb_ControllerType, ControllerTypeToStringName(value));
            }
        }
        /// <summary>
        /// The default mapping expects the combo text to be exactly a tagControllerType member
        /// name. Any other text makes Enum.Parse throw ArgumentException.
        /// </summary>
        protected virtual tagControllerType StringNameToControllerType(string name)
        {
            return (tagControllerType)Enum.Parse(typeof(tagControllerType),name);
        }
        /// <summary>
        /// The default mapping is the enum member name, matching what StringNameToControllerType
        /// parses.
        /// </summary>
        protected virtual string ControllerTypeToStringName(tagControllerType type)
        {
            return type.ToString();
        }

        /// <summary>
        /// The getter trims surrounding whitespace, and the setter stores the value as given. A
        /// read after a write can therefore differ from the written value.
        /// </summary>
        public string MachineName
        {
            get
            {
                return tb_MachineName.Text.Trim();
            }
            set
            {
                tb_MachineName.Text = value;
            }
        }
        public string IPAddr
        {
            get
            {
                // Reads through the control's ToString rather than its Text. The returned format
                // is whatever that control type produces.
                return ipAddrCtrl.ToString();
            }
            set
            {
                ipAddrCtrl.Text = value;
            }
        }
        protected virtual eCommType CommType
        {
            // A ticked Ethernet radio button gives commEthernet. Any other state, including no
            // button ticked, gives commOtherEthernet.
            get
            {
                if (rb_ethernet.Checked)
                    return eCommType.commEthernet;
                else
                    return eCommType.commOtherEthernet;
            }
            set
            {
                if (value == eCommType.commEthernet)
                    rb_ethernet.Checked = true;
                else
                {
                    // For a Pelvavel controller a non-Ethernet value leaves the radio buttons
                    // unchanged. The check reads the current ControllerType, so set ControllerType
                    // before CommType when loading a configuration.
                    if (!(ControllerType == tagControllerType.ctrltypePelvavel))
                        rb_other.Checked = true;
                }
            }
        }

        public string ConfigToolPwd
        {
            get { return textBoxWithKB_Configpwd.Text; }
            // A null or empty value is stored as an empty string. For a string, ToString returns
            // the same text.
            set { textBoxWithKB_Configpwd.Text = string.IsNullOrEmpty(value) ? string.Empty : value.ToString(); }
        }

        public string NCGagePwd
        {
            get { return textBoxWithKB_NCG.Text; }
            // Same null-to-empty handling as ConfigToolPwd, applied to the second password box.
            set { textBoxWithKB_NCG.Text = string.IsNullOrEmpty(value) ? string.Empty : value.ToString(); }
        }

        /// <summary>
        /// Kept in a field, not a control, so it is not shown on the form. The setter calls
        /// value.ToString(), so the value must not be null.
        /// </summary>
        public string VendorCode
        {
            get { return m_vendorCode; }
            set { m_vendorCode = value.ToString(); }
        }

        public int Port
        {
            get
            {
                // The port textbox text is converted with NCConvert.StringToInt. The setter writes
                // the number back as plain decimal text.
                return NCConvert.StringToInt(tb_Port.Text);
            }
            set
            {

                tb_Port.Text = value.ToString();
            }
        }

        /// <summary>
        /// Department, location, inventory, cost and serial number all trim on read and store as
        /// given on write, like MachineName.
        /// </summary>
        public string Department
        {
            get
            {
                return tb_department.Text.Trim();
            }
            set
            {
                tb_department.Text = value;
            }
        }

        public string LocationInformation
        {
            get
            {
                return tb_location.Text.Trim();
            }
            set
            {
                tb_location.Text = value;
            }
        }

        public string Inventory
        {
            get
            {
                return tb_inventory.Text.Trim();
            }
            set
            {
                tb_inventory.Text = value;
            }
        }

        public string CostNumber
        {
            get
            {
                return tb_cost.Text.Trim();
            }
            set
            {
                tb_cost.Text = value;
            }
        }

        public string SerialNumber
        {
            get
            {
                return tb_serialNumber.Text.Trim();
            }
            set
            {
                tb_serialNumber.Text = value;
            }
        }

        public MeasurementUnits Unit
        {
            // A ticked metric radio button gives muMetric. Any other state, including neither
            // button ticked, falls back to muEnglish.
            get
            {
                if ((bool)CrossThreadUtil.getRadioButtonControl(this, rb_MM))
                    return MeasurementUnits.muMetric;
                else
                    return MeasurementUnits.muEnglish;
            }
            set
            {
                // Only the button for the requested unit is ticked here. The other button is not
                // explicitly unticked.
                CrossThreadUtil.setRadioButtonControl(this, (value == MeasurementUnits.muMetric ? rb_MM : rb_Inch), true);
            }
        }

        /// <summary>
        /// The spindle position, clamp and unclamp fields are passed through as raw text, without
        /// any parsing or trimming.
        /// </summary>
        public string SpindlePosition
        {
            get
            {
                return tb_SpindlePos.Text;
            }
            set
            {
                tb_SpindlePos.Text = value;
            }
        }

        public string UnClampSpindle
        {
            get
            {
                return txtUnclamp.Text;
            }
            set
            {
                txtUnclamp.Text = value;
            }
        }

        public string ClampSpindle
        {
            get
            {
                return txtClamp.Text;
            }
            set
            {
                txtClamp.Text = value;
            }
        }

        /// <summary>
        /// The three speed fields are stored as text and parsed with NCConvert.StringToDouble on
        /// every read. The setters write the double's default ToString form.
        /// </summary>
        public double TraverseSpeed
        {
            get
            {
                return NCConvert.StringToDouble(tb_MaxTraverse.Text);
            }
            set
            {
                tb_MaxTraverse.Text = (value).ToString();
            }
        }

        public double ProbingFeed
        {
            get
            {
                return NCConvert.StringToDouble(tb_ProbingFeed.Text);
            }
            set
            {
                tb_ProbingFeed.Text = (value).ToString();
            }
        }

        public double RotarySpeed
        {
            get
            {
                return NCConvert.StringToDouble(tb_RotarySpeed.Text);
            }
            set
            {
                tb_RotarySpeed.Text = (value).ToString();
            }
        }

        /// <summary>
        /// Backed by a field that is independent of UIVariableAddress. Setting one does not update
        /// the other, so copy between them explicitly when the textbox and the stored value must
        /// agree.
        /// </summary>
        public int VariableAddress
        {
            get
            {
                return _VariableAddress;
            }
            set
            {
                _VariableAddress = value;
            }
        }
        /// <summary>
        /// Reflects the variables-base textbox as typed by the user. Compare VariableAddress, which
        /// holds the value separately.
        /// </summary>
        public int UIVariableAddress
        {
            get
            {
                return NCConvert.StringToInt(tb_VarBase.Text);
            }
            set
            {
                tb_VarBase.Text = value.ToString();
            }
        }

        /// <summary>
        /// Field-backed counterpart of UISettingsBase, with the same independence as
        /// VariableAddress and UIVariableAddress.
        /// </summary>
        public int SettingsBase
        {
            get
            {
                return _SettingsBase;
            }
            set
            {
                _SettingsBase = value;
            }
        }
        public int UISettingsBase
        {
            get
            {
                return NCConvert.StringToInt(tb_SettingBase.Text);
            }
            set
            {
                tb_SettingBase.Text = value.ToString();
            }
        }

        /// <summary>
        /// The program number textbox is parsed with NCConvert.StringToInt on each read.
        /// </summary>
        public int ProgramNumber
        {
            get
            {
                return NCConvert.StringToInt(tb_ProgramNumber.Text);
            }
            set
            {
                tb_ProgramNumber.Text = value.ToString();
            }
        }


        /// <summary>
        /// The probe PLC address and tool number address are kept as raw text. Their format is not
        /// checked here.
        /// </summary>
        public string ProbePLCAddress
        {
            get
            {
                return tb_ProbePLCAddr.Text;
            }
            set
            {
                tb_ProbePLCAddr.Text = value;
            }
        }


        public string ToolNumAddress
        {
            get
            {
                return tb_ToolNumAddr.Text;
            }
            set
            {
                tb_ToolNumAddr.Text = value;
            }
        }


        /// <summary>
        /// The enable, load, disable and move-test macros read and write their rich text boxes
        /// directly. Access them on the UI thread.
        /// </summary>
        public string EnableProbeMacro
        {
            get
            {
                return rtb_enableProbe.Text;
            }
            set
            {
                rtb_enableProbe.Text = value;
            }
        }
        public string LoadProbeMacro
        {
            get
            {
                return rtb_loadProbe.Text;
            }
            set
            {
                rtb_loadProbe.Text = value;
            }
        }

        public string DisableProbeMacro
        {
            get
            {
                return rtb_disableProbe.Text;
            }
            set
            {
                rtb_disableProbe.Text = value;
            }
        }

        public string MoveTestMacro
        {
            get
            {
                return rtb_moveTest.Text;
            }
            set
            {
                rtb_moveTest.Text = value;
            }
        }
        /// <summary>
        /// Unlike the macros above, the start and end program macros go through CrossThreadUtil, so
        /// they are the ones routed through that helper for use from another thread.
        /// </summary>
        public string StartProgramMacro
        {
            get
            {
                return CrossThreadUtil.getControlText(rtb_startProgram);
            }
            set
            {
                CrossThreadUtil.textControl(rtb_startProgram, value);
            }
        }
        public string EndProgramMacro
        {
            get
            {
                return CrossThreadUtil.getControlText(rtb_endProgram);
            }
            set
            {
                CrossThreadUtil.textControl(rtb_endProgram, value);
            }
        }
        public bool IsAutoChecked
        {
            get
            {
                return ck_auto.Checked;
            }
            set
            {
                ck_auto.Checked = value;
            }
        }
        public bool IsHPPChecked
        {
            get
            {
                return ck_hpp.Checked;
            }
            set
            {
                ck_hpp.Checked = value;
            }
        }


        /// <summary>
        /// Read and written through CrossThreadUtil, passing the form as the first argument.
        /// </summary>
        public bool ToolNumberGT200
        {
            get
            {
                return CrossThreadUtil.getCheckBoxControl(this, chk_toolnumberGT200);
            }
            set
            {
                CrossThreadUtil.setCheckBoxControl(this, chk_toolnumberGT200, value);
            }
        }

        public bool UseMacroVar
        {
            get
            {
                return CrossThreadUtil.getCheckBoxControl(this, chk_Use);
            }
            set
            {
                CrossThreadUtil.setCheckBoxControl(this, chk_Use, value);
            }
        }

        public double PivotDistance
        {
            get
            {
                return NCConvert.StringToDouble(CrossThreadUtil.getControlText(tb_pivotDistance));
            }
            set
            {
                CrossThreadUtil.textControl(tb_pivotDistance, value.ToString());
            }
        }
        public ePivotType PivotType
        {
            get
            {
                // The default depends on the OEM setting. It is used when the combo box is empty
                // or has no selection.
                ePivotType type=NCGUtility.OEM==eOEMType.Heidenhain? ePivotType.arcBall:ePivotType.sphere;
                if (cb_pivotType.Items.Count > 0 && cb_pivotType.SelectedItem != null)
                {

                    // Reverse lookup: the first enum key whose display string equals the selected
                    // text wins. If nothing matches, the OEM default is kept.
                    foreach (ePivotType ePivot in GlobalEnumToString.PivotTypeToString.Keys)
                    {
                        if (GlobalEnumToString.PivotTypeToString[ePivot].Equals(cb_pivotType.SelectedItem.ToString()))
                        {
                            type = ePivot;
                            break;
                        }
                    }
                }
                return type;
            }
            set
            {
                // Values absent from PivotTypeToString are ignored, so the current selection
                // stays.
                if (GlobalEnumToString.PivotTypeToString.ContainsKey(value))
                {
                    CrossThreadUtil.setComboBoxSelectedItem(this, cb_pivotType, GlobalEnumToString.PivotTypeToString[value]);
                }
            }
        }

        public MeasurementFace ProbeDirection
        {
            get
            {
                // BOTH is returned when the combo box is empty or has no selection, or when no
                // display string matches the selected text.
                MeasurementFace face = MeasurementFace.BOTH;
                if (cb_probeDirection.Items.Count > 0 && cb_probeDirection.SelectedItem != null)
                {

                    foreach (MeasurementFace probeFace in GlobalEnumToString.MeasureFaceToString.Keys)
                    {
                        if (GlobalEnumToString.MeasureFaceToString[probeFace].Equals(cb_probeDirection.SelectedItem.ToString()))
                        {
                            face = probeFace;
                            break;
                        }
                    }
                }
                return face;
            }
            set
            {
                if (GlobalEnumToString.MeasureFaceToString.ContainsKey(value))
                {
                    // Sets SelectedItem directly, not through CrossThreadUtil as PivotType does.
                    // Unmapped values leave the selection unchanged.
                    cb_probeDirection.SelectedItem = GlobalEnumToString.MeasureFaceToString[value];
                }
            }
        }

        /// <summary>
        /// Virtual, so a derived form can override how the two-turret option is read or written.
        /// The base version uses the checkbox.
        /// </summary>
        public virtual bool IsTwoTurrets
        {
            get
            {
                return CrossThreadUtil.getCheckBoxControl(this, checkBox_twoTurret);
            }
            set
            {
                CrossThreadUtil.setCheckBoxControl(this, checkBox_twoTurret, value);
            }
        }
        /// <summary>
        /// Plain auto-property in the base form with no control behind it. It stays false unless
        /// code sets it or a derived form overrides it.
        /// </summary>
        public virtual bool HasSubSpindle
        {
            get;
            set;
        }

        /// <summary>
        /// Always false in the base form. Only an override in a derived form can report true.
        /// </summary>
        public virtual bool IsVariAxis
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The US0 and US1 entity values are held in labels, so they are displayed but cannot be
        /// edited directly.
        /// </summary>
        public string US0Entity
        {
            get { return lbl_US0Entity.Text; }
            set { lbl_US0Entity.Text = value; }
        }

        public string US1Entity
        {
            get { return lbl_US1Entity.Text; }
            set { lbl_US1Entity.Text = value; }
        }

        /// <summary>
        /// The getter reads only the M423 button. The setter ticks both buttons explicitly to
        /// opposite states, so the pair never ends up with both ticked or both clear.
        /// </summary>
        public bool LoadProbeWithM423
        {
            get
            {
                return (bool)CrossThreadUtil.getRadioButtonControl(this, rb_M423);
               
            }
            set
            {
                CrossThreadUtil.setRadioButtonControl(this, rb_M423, value);
                CrossThreadUtil.setRadioButtonControl(this, rb_M323, !value);
            }
        }

        /// <summary>
        /// The main-spindle and sub-spindle reference zero offsets are plain auto-properties. They
        /// are not shown on the form and start at 0.
        /// </summary>
        public double RefZeroOffsetX
        {
            get;
            set;
        }
        public double RefZeroOffsetY
        {
            get;
            set;
        }
        public double RefZeroOffsetZ
        {
            get;
            set;
        }

        public double SubRefZeroOffsetX
        {
            get;
            set;
        }
        public double SubRefZeroOffsetY
        {
            get;
            set;
        }
        public double SubRefZeroOffsetZ
        {
            get;
            set;
        }
        public string AxisName
        {
            get
            {
                // Returns the selected axis item's ToString text, or an empty string when nothing
                // is selected.
                return cb_axisName.SelectedItem == null ? "" : cb_axisName.SelectedItem.ToString();
            }

            set
            {
                cb_axisName.SelectedItem = value;
            }
        }

        public cboDataList SelectedAxis
        {
            get
            {
                // The axis combo box items are expected to be cboDataList objects. An item of
                // another type makes this cast throw InvalidCastException.
                return cb_axisName.SelectedItem == null ? null : (cboDataList)cb_axisName.SelectedItem;
            }

            set
            {
                cb_axisName.SelectedItem = value;
            }
        }

        public int AxisCount
        {
            get
            {
                // Counts the entries in the axis combo box, which is the number of axes currently
                // defined on the form.
                return cb_axisName.Items.Count;
            }
        }

        /// <summary>
        /// Reads the checkbox directly and is read-only. It bypasses the virtual IsTwoTurrets, so a
        /// derived override does not affect this value.
        /// </summary>
        public bool IsTwoTurretsChecked
        {
            get
            {
                return checkBox_twoTurret.Checked;
            }
        }


        public bool MazWristRotationUseG00Macro
        {
            // The getter reports only the G00 button. The setter ticks G00 for true and G31 for
            // false, leaving the other button to the radio group.
            get
            {
                return rb_G00.Checked;
            }
            set
            {
                if (value)
                {
                    rb_G00.Checked = true;
                }
                else
                {
                    rb_G31.Checked = true;
                }
            }
        }

        /// <summary>
        /// The setter ticks the checkbox and also passes the new state, with false as the second
        /// argument, to ShowPCDCollectTabPage. Setting this property therefore updates the collect
        /// page too, not just the checkbox.
        /// </summary>
        public bool IsPCDCollectEnalbed
        {
            get
            {
                return CrossThreadUtil.getCheckBoxControl(this, chk_enablePCDCollect);
            }
            set
            {
                CrossThreadUtil.setCheckBoxControl(this, chk_enablePCDCollect, value);
                ShowPCDCollectTabPage(value, false);
            }
        }
        /// <summary>
        /// The collect source, directory, journal and request paths and the two collect variables
        /// are plain text routed through CrossThreadUtil. None of them is validated here.
        /// </summary>
        public string CollectSourceFileName
        {
            get
            {
                return CrossThreadUtil.getControlText(tb_sourceFileName);
            }
            set
            {
                CrossThreadUtil.textControl(tb_sourceFileName, value);
            }
        }
        public string CollectSourceFileDirectory
        {
            get
            {
                return CrossThreadUtil.getControlText(tb_sourceFileDirectory);
            }
            set
            {
                CrossThreadUtil.textControl(tb_sourceFileDirectory, value);
            }
        }
        public string PCDJournalFileDirectory
        {
            get
            {
                return CrossThreadUtil.getControlText(tb_journalFileDirectory);
            }
            set
            {
                CrossThreadUtil.textControl(tb_journalFileDirectory, value);
            }
        }
        public string PCDRequestFileDirectory
        {
            get
            {
                return CrossThreadUtil.getControlText(tb_RequestFileDirectory);
            }
            set
            {
                CrossThreadUtil.textControl(tb_RequestFileDirectory, value);
            }
        }
        public string MeasureVariable
        {
            get
            {
                return CrossThreadUtil.getControlText(tb_variableMeasurement);
            }
            set
            {
                CrossThreadUtil.textControl(tb_variableMeasurement, value);
            }
        }
        public string CollectVariable
        {
            get
            {
                return CrossThreadUtil.getControlText(tb_variableCollect);
            }
            set
            {
                CrossThreadUtil.textControl(tb_variableCollect, value);
            }
        }
        /// <summary>
        /// Reads and writes the checkbox directly, with no CrossThreadUtil call.
        /// </summary>
        public bool EnableMTMService
        {
            get
            {
                return cb_enable_mtm_service.Checked;
            }
            set
            {
                cb_enable_mtm_service.Checked = value;
            }
        }
        /// <summary>
        /// Parsed with NCConvert.StringToInt like Port, but from the separate MTM port textbox.
        /// </summary>
        public int MTMPort
        {
            get
            {
                return NCConvert.StringToInt(tb_mtm_port.Text);
            }
            set
            {

                tb_mtm_port.Text = value.ToString();
            }
        }
        #endregion Properties
    }
}
