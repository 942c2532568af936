/*
 * Edits the machine-axis list of the configuration form: combo boxes are filled from
 * enum-to-display-string maps, and each axis is a cboDataList row kept in _DataList and bound to
 * the cb_axisName list box. Selecting a row runs UpdateAxisSetup, which copies the row into the
 * editor controls. Each control's change handler writes its value back into the selected row and
 * usually calls AxisCheckChanged. Any change to _DataList (adding, removing or moving a row) must
 * be followed by ShowListData so the list box rebinds. The same part also checks that a single USB
 * stick sits on a port whose number parity fits US0 or US1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Kinematics;
using GlobalResource;
using System.Text.RegularExpressions;
using System.IO.Ports;
using Utilities;
using Microsoft.Win32;
using Utility.NC.Metrology;


namespace NCGAGE_ConfigTool.BaseControl
{
    public abstract partial class BaseConfigTool : System.Windows.Forms.Form
    {
        /// <summary>
        /// Adds the display string of each AxisType value that has an entry in AxisTypeToString;
        /// values without an entry are skipped. Items are appended without clearing, so the combo
        /// lists them in the order Enum.GetValues returns.
        /// </summary>
        private void LoadAxisType()
        {
            // Enum.GetValues repeats a value once for each name aliased to it; Distinct keeps one,
            // so each value adds at most one combo item.
            var axisArray = Enum.GetValues(typeof(AxisType)).Cast<AxisType>().Distinct();
            foreach (AxisType typeEntity in axisArray)
            {
                if (Utilities.GlobalEnumToString.AxisTypeToString.ContainsKey(typeEntity))
                {
                    this.combo_AxisType.Items.Add(Utilities.GlobalEnumToString.AxisTypeToString[typeEntity]);
                }
            }
        }
        /// <summary>
        /// Fills cb_AxisEnum in the same way as LoadAxisType, using only the MachineAxesEnum values
        /// that MachineAxesEnumToString can display.
        /// </summary>
        private void LoadAxisEnum()
        {
            var axisArray = Enum.GetValues(typeof(MachineAxesEnum)).Cast<MachineAxesEnum>().Distinct();
            foreach (MachineAxesEnum entity in axisArray)
            {
                if (Utilities.GlobalEnumToString.MachineAxesEnumToString.ContainsKey(entity))
                {
                    this.cb_AxisEnum.Items.Add(Utilities.GlobalEnumToString.MachineAxesEnumToString[entity]);
                }
            }
        }
        /// <summary>
        /// Fills cb_ConnectType from the eConnectType values that ConnectTypeToString maps;
        /// unmapped values never appear as choices.
        /// </summary>
        private void LoadConnectType()
        {
            var axisArray = Enum.GetValues(typeof(eConnectType)).Cast<eConnectType>().Distinct();
            foreach (eConnectType entity in axisArray)
            {
                if (Utilities.GlobalEnumToString.ConnectTypeToString.ContainsKey(entity))
                {
                    this.cb_ConnectType.Items.Add(Utilities.GlobalEnumToString.ConnectTypeToString[entity]);
                }
            }
        }
        /// <summary>
        /// Fills cb_rotaryType from the mapped eTableType values; UpdateAxisSetup and LoadAxisField
        /// later compare its selected text with the STACKED entry of the same map.
        /// </summary>
        private void LoadRotaryType()
        {
            var array = Enum.GetValues(typeof(eTableType)).Cast<eTableType>().Distinct();
            foreach (eTableType entity in array)
            {
                if (Utilities.GlobalEnumToString.TableTypeToString.ContainsKey(entity))
                {
                    this.cb_rotaryType.Items.Add(Utilities.GlobalEnumToString.TableTypeToString[entity]);
                }
            }
        }
        /// <summary>
        /// Fills cb_rotaryPosition from the mapped eTablePosition values; the LOWER entry is the
        /// one that leads to CustomSettings.
        /// </summary>
        private void LoadRotaryPosition()
        {
            var array = Enum.GetValues(typeof(eTablePosition)).Cast<eTablePosition>().Distinct();
            foreach (eTablePosition entity in array)
            {
                if (Utilities.GlobalEnumToString.TablePositionToString.ContainsKey(entity))
                {
                    this.cb_rotaryPosition.Items.Add(Utilities.GlobalEnumToString.TablePositionToString[entity]);
                }
            }
        }

        /// <summary>
        /// Appends axis as a new row and shows it in the editor, but only when init is true,
        /// enabled is false, or the axis id chosen in cb_AxisEnum differs from axis.MaptoNCGAxisID.
        /// Example: with init false, enabled true and the combo already showing the axis's own id,
        /// nothing is added, so no duplicate row appears. The index argument is the row selected
        /// afterwards, so it must fall inside the rebuilt list.
        /// </summary>
        public void LoadAxisField(int index, AxisDef axis, bool init, bool enabled)
        {
            bool AxisEnabled = enabled;
            // (MachineAxesEnum)(-1) stands for "no id chosen"; it stays in place when nothing is
            // selected or the selected text matches no map entry.
            MachineAxesEnum NCGAxis = (MachineAxesEnum)(-1);
            if (this.cb_AxisEnum.SelectedItem != null)
            {
                foreach (MachineAxesEnum entity in GlobalEnumToString.MachineAxesEnumToString.Keys)
                {
                    if (Utilities.GlobalEnumToString.MachineAxesEnumToString[entity].Equals(this.cb_AxisEnum.SelectedItem.ToString()))
                    {
                        NCGAxis = entity;
                        break;
                    }
                }
            }

            if (init || !AxisEnabled || NCGAxis != axis.MaptoNCGAxisID)
            {
                // A non-empty name typed in tb_axisName replaces the axis's DisplayedName, in
                // upper case. This changes the AxisDef passed in, not only the new row.
                if (!string.IsNullOrEmpty(this.tb_axisName.Text))
                    axis.DisplayedName = this.tb_axisName.Text.ToUpper();

                // Pivot values are converted with FormatValueInch for the current Unit before
                // being stored as text, while limits, offsets and rotation components are stored
                // with plain ToString. IsClockWise is true when RotateDirection equals zero.
                this._DataList.Add(new cboDataList() { Name = axis.DisplayedName,
                                                      AxisOffset =  axis.AddressOffset.ToString(),
                                                      AxisEnum = axis.MaptoNCGAxisID,
                                                      MacroAxis = axis.MacroAxis,
                                                    ControlAxisIndex = axis.ControlAxisIndex,
                                                      MCConnectType=axis.GroupedPart,
                                                      EAxisType = axis.KinematicsType,
                                                      IsEnabled = axis.AxisEnabled,
                                                      LowLimit = axis.NegtiveLimit.ToString(),
                                                      UpLimit = axis.PlusLimit.ToString(),
                                                      Unlock = axis.MacroUnlock,
                                                      Lock = axis.MacroLock,
                                                      PivotX = cboDataList.FormatValueInch(this.Unit, axis.PivotXYZ[0]).ToString(),
                                                      PivotY = cboDataList.FormatValueInch(this.Unit, axis.PivotXYZ[1]).ToString(),
                                                      PivotZ = cboDataList.FormatValueInch(this.Unit, axis.PivotXYZ[2]).ToString(),
                                                      RotateI = axis.RotationIJK[0].ToString(),
                                                      RotateJ = axis.RotationIJK[1].ToString(),
                                                      RotateK = axis.RotationIJK[2].ToString(),
                                                      IsClockWise = axis.RotateDirection == 0 ? true : false,
                                                     RotaryTableType = axis.RotaryTableType,
                                                     TablePosition = axis.TablePosition,
                                                      dummy =axis.Dummy1,
                                                      Diax = axis.DIAx,
                                                     PivotType = axis.PivotType});

                // The rebind must come before SelectedIndex is set so that the new row exists.
                // Selecting it fires cb_axisName_SelectedIndexChanged, and so UpdateAxisSetup,
                // before the text boxes below are filled again from axis.
                this.ShowListData();
                this.cb_axisName.SelectedIndex = index;
                this.tb_mLimit.Text = axis.NegtiveLimit.ToString();
                this.tb_pLimit.Text = axis.PlusLimit.ToString();
                this.tb_OffSet.Text = axis.AddressOffset.ToString();
                this.tb_Unlock.Text = axis.MacroUnlock;
                this.tb_Lock.Text = axis.MacroLock; 
                this.tb_MacroAxis.Text = axis.MacroAxis; 

                // Only ids whose numeric value is 6 or more get pivot and rotation fields.
                // Example: an id of 7 gives pivotIndex 1, so the fields are filled; an id of 2
                // gives -4, so they keep their previous text.
                int pivotIndex = (int)axis.MaptoNCGAxisID - 6;


                if (pivotIndex >= 0)
                {
                    this.tb_PivotX.Text = cboDataList.FormatValueInch(this.Unit,axis.PivotXYZ[0]).ToString();
                    this.tb_PivotY.Text = cboDataList.FormatValueInch(this.Unit, axis.PivotXYZ[1]).ToString();
                    this.tb_PivotZ.Text = cboDataList.FormatValueInch(this.Unit, axis.PivotXYZ[2]).ToString();

                    this.tb_RotateI.Text = axis.RotationIJK[0].ToString();
                    this.tb_RotateJ.Text = axis.RotationIJK[1].ToString();
                    this.tb_RotateK.Text = axis.RotationIJK[2].ToString();
                    // The check box follows RotateDirection == RotaryDirection.CW, whereas the row
                    // built above uses a comparison with zero.
                    this.ck_Clockwise.Checked = axis.RotateDirection == RotaryDirection.CW ? true : false;
                }
                // Each SelectedItem assignment below fires that combo's change handler, which
                // writes the value back into the selected row. An axis value missing from a map
                // leaves the combo on its previous choice.
                if (GlobalEnumToString.MachineAxesEnumToString.ContainsKey(axis.MaptoNCGAxisID))
                {
                    this.cb_AxisEnum.SelectedItem = Utilities.GlobalEnumToString.MachineAxesEnumToString[axis.MaptoNCGAxisID];
                }
                if (Utilities.GlobalEnumToString.AxisTypeToString.ContainsKey(axis.KinematicsType))
                {
                    this.combo_AxisType.SelectedItem = Utilities.GlobalEnumToString.AxisTypeToString[axis.KinematicsType];
                }
                if (Utilities.GlobalEnumToString.ConnectTypeToString.ContainsKey(axis.GroupedPart))
                {
                    this.cb_ConnectType.SelectedItem = Utilities.GlobalEnumToString.ConnectTypeToString[axis.GroupedPart];
                }
                if (Utilities.GlobalEnumToString.TableTypeToString.ContainsKey(axis.RotaryTableType))
                {
                    this.cb_rotaryType.SelectedItem = Utilities.GlobalEnumToString.TableTypeToString[axis.RotaryTableType];
                }
                // The table position is applied only when the rotary-type combo shows the
                // stacked-table string.
                if(this.cb_rotaryType.SelectedItem.ToString() == Utilities.GlobalEnumToString.TableTypeToString[eTableType.STACKED])
                {
                    if (Utilities.GlobalEnumToString.TablePositionToString.ContainsKey(axis.TablePosition))
                    {
                        this.cb_rotaryPosition.SelectedItem = Utilities.GlobalEnumToString.TablePositionToString[axis.TablePosition];
                    }
                }
                if(Utilities.GlobalEnumToString.PivotTypeToString.ContainsKey(axis.PivotType))
                {
                    this.cb_pivotType.SelectedItem = Utilities.GlobalEnumToString.PivotTypeToString[axis.PivotType];
                }

            }
        }
        /// <summary>
        /// Each change of the selected row refreshes every editor control from that row.
        /// </summary>
        private void cb_axisName_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateAxisSetup();
        }
        /// <summary>
        /// Copies the selected row into the controls in this order: type, id and connect combos;
        /// the rotary or wrist panels; the enable check; the text fields; the reference tool
        /// length. SelectedAxis is set last. It does nothing when no row is selected.
        /// </summary>
        private void UpdateAxisSetup()
        {
            if (this.cb_axisName.SelectedItem != null)
            {
                cboDataList sAxis = (cboDataList)this.cb_axisName.SelectedItem;

                if (Utilities.GlobalEnumToString.AxisTypeToString.ContainsKey(sAxis.EAxisType))
                {
                    this.combo_AxisType.SelectedItem = Utilities.GlobalEnumToString.AxisTypeToString[sAxis.EAxisType];
                }

                if (Utilities.GlobalEnumToString.MachineAxesEnumToString.ContainsKey(sAxis.AxisEnum))
                {
                    this.cb_AxisEnum.SelectedItem = Utilities.GlobalEnumToString.MachineAxesEnumToString[sAxis.AxisEnum];
                }

                if (Utilities.GlobalEnumToString.ConnectTypeToString.ContainsKey(sAxis.MCConnectType))
                {
                    this.cb_ConnectType.SelectedItem = Utilities.GlobalEnumToString.ConnectTypeToString[sAxis.MCConnectType];
                }

                // For a ROTATION axis, the pivot and rotate groups are shown and the rotary
                // options are hidden first. The table type and position are then restored from the
                // row.
                if (this.combo_AxisType.SelectedItem != null && this.combo_AxisType.SelectedItem.ToString() == Utilities.GlobalEnumToString.AxisTypeToString[AxisType.ROTATION])
                {
                    this.ShowRotateData(true);
                    this.DisplayRotaryOptions(false);
                    if (Utilities.GlobalEnumToString.TableTypeToString.ContainsKey(sAxis.RotaryTableType))
                    {
                        this.cb_rotaryType.SelectedItem = Utilities.GlobalEnumToString.TableTypeToString[sAxis.RotaryTableType];
                    }
                 


                    if (this.cb_rotaryType.SelectedItem != null && this.cb_rotaryType.SelectedItem.ToString() == Utilities.GlobalEnumToString.TableTypeToString[eTableType.STACKED])
                    {
                        if (Utilities.GlobalEnumToString.TablePositionToString.ContainsKey(sAxis.TablePosition))
                        {
                            this.cb_rotaryPosition.SelectedItem = Utilities.GlobalEnumToString.TablePositionToString[sAxis.TablePosition];
                        }

                        // The lower table of a stacked pair goes on to CustomSettings, which acts
                        // only when the controller is Jupiter.
                        if (this.cb_rotaryPosition.SelectedItem != null && this.cb_rotaryPosition.SelectedItem.ToString() == Utilities.GlobalEnumToString.TablePositionToString[eTablePosition.LOWER])
                        {                       
                            this.CustomSettings(); //Custom setting need for big rotary
                        }                      
                    }
                    else
                    {
                        this.DisplayRotaryOptions(false);                        
                    }                 
                    
                   
                }           
                else if (this.combo_AxisType.SelectedItem != null && this.combo_AxisType.SelectedItem.ToString() == Utilities.GlobalEnumToString.AxisTypeToString[AxisType.PERPENDICULAR_ROTATION])
                {
                    // A PERPENDICULAR_ROTATION (wrist) axis gets pivot setup, wrist macro options
                    // and the zero-position group. The probe-direction list is rebuilt, and the
                    // row's pivot type is reselected when the map knows it.
                    this.ShowRotateData(true);
                    this.ShowWristMacroOption(true);
                    this.EnablePivotSetup(true);
                    this.gb_wristAtZero.Visible = true;
                    this.ShowSelectedProbeDirection();
                    if (Utilities.GlobalEnumToString.PivotTypeToString.ContainsKey(sAxis.PivotType))
                    {
                        this.cb_pivotType.SelectedItem = Utilities.GlobalEnumToString.PivotTypeToString[sAxis.PivotType];
                    }
                }

                // The enable box is forced off for a SLIDE row whose name starts with "S", an
                // unset id or type (-1), or connect type BOTH. Example: a SLIDE row named "S1"
                // shows unchecked even if IsEnabled is true. If this changes the check state,
                // ch_Enable_CheckedChanged writes false into the row.
                if ((sAxis.Name.StartsWith("S") && (sAxis.EAxisType == AxisType.SLIDE)) || sAxis.AxisEnum == (MachineAxesEnum)(-1) || (int)sAxis.EAxisType == -1 || sAxis.MCConnectType == eConnectType.BOTH)
                {
                    this.ch_Enable.Checked = false;
                    Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile(Garrolor.Software.NCGage.HelperLib.DebugLevels.DBG_NORMAL, "[BaseConfigTool] UpdateAxisSetup Axis dataList Name is {0}, Axis Type  = {1}, isEnabled = {2}", new object[] {sAxis.Name, sAxis.EAxisType, sAxis.IsEnabled });
                }
                else
                {
                    this.ch_Enable.Checked = sAxis.IsEnabled;
                }
                this.tb_OffSet.Text = sAxis.AxisOffset;
                this.tb_MacroAxis.Text = sAxis.MacroAxis;
                this.tb_mLimit.Text = sAxis.LowLimit;
                this.tb_pLimit.Text = sAxis.UpLimit;
                this.tb_Unlock.Text = sAxis.Unlock;
                this.tb_Lock.Text = sAxis.Lock;
                this.tb_PivotX.Text = sAxis.PivotX;
                this.tb_PivotY.Text = sAxis.PivotY;
                this.tb_PivotZ.Text = sAxis.PivotZ;
                this.tb_RotateI.Text = sAxis.RotateI;
                this.tb_RotateJ.Text = sAxis.RotateJ;
                this.tb_RotateK.Text = sAxis.RotateK;
                this.ck_Clockwise.Checked = sAxis.IsClockWise;
                if (!string.IsNullOrEmpty(sAxis.dummy))
                    this.ReferenceToolLength = Convert.ToDouble(sAxis.dummy);
                else
                {
                    this.EnableReferenceToolLength(true);                    
                }               
                this.SelectedAxis = sAxis;
            }
        }

        /// <summary>
        /// Returns the AddressOffset of the first enabled row whose AxisDef (built by GetAxisField)
        /// has the requested id and, unless cnnType is BOTH, the requested connect type. The search
        /// stops at that first match. If the built AxisDef reports AxisEnabled false, the result
        /// stays -1, and it is also -1 when nothing matches. Example: for rows X (offset 0) and Y
        /// (offset 1), GetOffset(Y id) returns 1.
        /// </summary>
        protected int GetOffset(MachineAxesEnum ax, eConnectType cnnType = eConnectType.BOTH)
        {
            int offset = -1;
            List<cboDataList> lst_dataList = new List<cboDataList>();
            foreach (cboDataList item in this._DataList)
            {
                if (item.IsEnabled)
                    lst_dataList.Add(item);
            }
            foreach (cboDataList item in lst_dataList)
            {
                AxisDef axis = this.GetAxisField(item, false);
                if (cnnType == eConnectType.BOTH)
                {
                    if (axis.MaptoNCGAxisID == ax)
                    {
                        if (axis.AxisEnabled)
                            offset = axis.AddressOffset;
                        break;
                    }
                }
                else
                {
                    if (axis.MaptoNCGAxisID == ax && axis.GroupedPart == cnnType)
                    {
                        if (axis.AxisEnabled)
                            offset = axis.AddressOffset;
                        break;
                    }
                }

            }
            return offset;
        }

        /// <summary>
        /// Looks up the chosen type string in AxisTypeToString to set the selected row's EAxisType,
        /// then calls AxisCheckChanged and initAxisSetup. Panels are chosen afterwards by comparing
        /// the combo text with the resource strings for wrist and rotary.
        /// </summary>
        private void combo_AxisType_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (this.cb_axisName.SelectedItem != null)
            {
                cboDataList tAxis = this.cb_axisName.SelectedItem as cboDataList;

                foreach (AxisType entity in GlobalEnumToString.AxisTypeToString.Keys)
                {
                    if (Utilities.GlobalEnumToString.AxisTypeToString[entity].Equals(this.combo_AxisType.SelectedItem.ToString()))
                    {
                        tAxis.EAxisType = entity;
                        break;
                    }
                }
            }
            this.AxisCheckChanged();
            this.initAxisSetup();
            if (this.combo_AxisType.SelectedItem.ToString() == GlobalResource.StringRes.PCD_AXIS_TYPE_WRIST || this.combo_AxisType.SelectedItem.ToString() == GlobalResource.StringRes.PCD_Rotary)
            {
                this.ShowRotateData(true);
                 if (this.combo_AxisType.SelectedItem.ToString() == GlobalResource.StringRes.PCD_AXIS_TYPE_WRIST)            
                    {
                                            
                    this.EnablePivotSetup(true);
                    this.gb_wristAtZero.Visible = true;
                    this.ShowSelectedProbeDirection();
                    this.ShowWristMacroOption(true);
                    // A wrist axis with no pivot type chosen gets index 1 on MC6 or MC5
                    // controllers and index 0 otherwise.
                    if(this.cb_pivotType.SelectedItem == null)
                    {
                        if(this.ControllerType == tagControllerType.MC6 || this.ControllerType == tagControllerType.MC5)
                        this.cb_pivotType.SelectedIndex = 1;
                        else
                            this.cb_pivotType.SelectedIndex = 0;
                    }
                    
                }
                else if (this.combo_AxisType.SelectedItem.ToString() == GlobalResource.StringRes.PCD_Rotary)
                {
                    // For a rotary axis, CustomSettings runs, the table-type combo is shown and
                    // pivot setup is disabled. UpdateAxisSetup then reapplies the row's stored
                    // table type and position.
                    this.CustomSettings();
                    this.ShowRotaryTable(true);
                    this.EnablePivotSetup(false);
                    this.UpdateAxisSetup();
                }

              
            }

            // Only for the Zenlelio OEM, and only when IsVariAxis is false, is the load-probe
            // macro refreshed after a type change.
            if (NCGUtility.OEM == eOEMType.Zenlelio && !this.IsVariAxis)
            {
                this.SetLoadProbeMacro();
            }
        }

        /// <summary>
        /// Enables tool-length setup and applies the reference tool length only for the lower table
        /// of a stacked pair on a Jupiter controller. All three conditions are checked against the
        /// combo texts and ControllerType.
        /// </summary>
        private void CustomSettings()
        {
            if ((this.cb_rotaryType.SelectedItem != null && this.cb_rotaryType.SelectedItem.ToString() == GlobalResource.StringRes.PCD_STACKED_TABLE) &&
                (this.cb_rotaryPosition.SelectedItem != null && this.cb_rotaryPosition.SelectedItem.ToString() == GlobalResource.StringRes.PCD_LOWER) &&
                 this.ControllerType == tagControllerType.Jupiter)
            {
                this.EnableToolLengthSetup(true);
                this.ApplyReferenceToolLength();

            }
        }


        /// <summary>
        /// Empty here; an override supplies the behaviour that CustomSettings calls after enabling
        /// tool-length setup.
        /// </summary>
        protected virtual void ApplyReferenceToolLength()
        {
        }
        /// <summary>
        /// Rebuilds the six probe faces in a fixed order and keeps the old selected position, not
        /// the old value. With no previous selection (-1), the first face is chosen.
        /// </summary>
        private void ShowSelectedProbeDirection()
        {
            int index = this.cb_probeDirection.SelectedIndex;
            this.cb_probeDirection.Items.Clear();
            this.cb_probeDirection.Items.Add(GlobalEnumToString.MeasureFaceToString[MeasurementFace.XP]);
            this.cb_probeDirection.Items.Add(GlobalEnumToString.MeasureFaceToString[MeasurementFace.YM]);
            this.cb_probeDirection.Items.Add(GlobalEnumToString.MeasureFaceToString[MeasurementFace.XM]);
            this.cb_probeDirection.Items.Add(GlobalEnumToString.MeasureFaceToString[MeasurementFace.YP]);
            this.cb_probeDirection.Items.Add(GlobalEnumToString.MeasureFaceToString[MeasurementFace.ZP]);
            this.cb_probeDirection.Items.Add(GlobalEnumToString.MeasureFaceToString[MeasurementFace.ZM]);
            this.cb_probeDirection.SelectedIndex = index == -1 ? 0 : index;
        }
        /// <summary>
        /// rb_G31 and rb_G00 are hidden whatever isShow is.
        /// </summary>
        private void ShowRotateData(bool isShow)
        {
            this.groupBox_Pivot.Visible = isShow;
            this.groupBox_Rotate.Visible = isShow;
            this.rb_G31.Visible = false;
            this.rb_G00.Visible = false;
        }
        /// <summary>
        /// Shows or hides the rotary table-type label and combo together.
        /// </summary>
        private void ShowRotaryTable(bool isShow)
        {
            this.lbl_RTType.Visible = isShow;
            this.cb_rotaryType.Visible = isShow;
        }

        /// <summary>
        /// Enables or disables the editor controls, then stores the check state in the selected row
        /// so the owner-drawn list colours it green or gray.
        /// </summary>
        private void ch_Enable_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableAxisRow(ch_Enable.Checked);


            if (cb_axisName.SelectedItem != null)
            {
                cboDataList sAxis = this.cb_axisName.SelectedItem as cboDataList;

                sAxis.IsEnabled = ch_Enable.Checked;
                this.SelectedAxis = sAxis;
            }
        }
        /// <summary>
        /// Turns the per-axis editing controls on or off together. The axis list itself and the
        /// axis type combo are left untouched.
        /// </summary>
        public void EnableAxisRow(bool bEnabled)
        {
            this.gb_wristAtZero.Enabled = bEnabled;
            this.label51.Enabled = bEnabled;
            this.groupBox_Pivot.Enabled = bEnabled;
            this.groupBox_Rotate.Enabled = bEnabled;
            this.cb_AxisEnum.Enabled = bEnabled;
            this.cb_ConnectType.Enabled = bEnabled;
            this.label54.Enabled = bEnabled;
            this.groupBox_limit.Enabled = bEnabled;
            this.groupBox_lock.Enabled = bEnabled;
            this.lbl_RTType.Enabled = bEnabled;
            this.cb_rotaryType.Enabled = bEnabled;
            this.lbl_RTPosition.Enabled = bEnabled;
            this.cb_rotaryPosition.Enabled = bEnabled;
            this.label30.Enabled = bEnabled;
            this.tb_MacroAxis.Enabled = bEnabled;
            this.label48.Enabled = bEnabled;
            this.tb_OffSet.Enabled = bEnabled;
            this.label47.Enabled = bEnabled;

        }
        /// <summary>
        /// n % 2 is 1 or -1 for odd n and 0 for even n, and any non-zero value converts to true.
        /// Example: IsOdd(-3) is true and IsOdd(4) is false.
        /// </summary>
        private bool IsOdd(int n)
        {
            return Convert.ToBoolean(n % 2);
        }
        /// <summary>
        /// Clears US0Entity first, so it stays empty unless exactly one stick is found on a
        /// suitable port.
        /// </summary>
        private void btn_DetectUS0_Click(object sender, EventArgs e)
        {
            this.US0Entity = string.Empty;

            List<USBData> list = Utilities.USBUtility.FindUsbList();
            this.US0Entity = this.CheckUsbCount(list, _US0, _US0HW, this.US0Entity);
        }
        /// <summary>
        /// Does the same as the US0 button for US1, using _US1 and _US1HW.
        /// </summary>
        private void btn_DetectUS1_Click(object sender, EventArgs e)
        {
            this.US1Entity = string.Empty;

            List<USBData> list = Utilities.USBUtility.FindUsbList();
            this.US1Entity = this.CheckUsbCount(list, _US1, _US1HW, this.US1Entity);
        }
        /// <summary>
        /// With more than one stick, a message is shown and uEntity is returned as passed. With
        /// none, the insert message is shown. With exactly one, its Port is kept only when the port
        /// number is odd for US0 or even for US1. Example: port number 4 for US0 is rejected and
        /// returns empty.
        /// </summary>
        private string CheckUsbCount(List<USBData> usbList, string usPort, USBData usbData, string uEntity)
        {
            if (usbList.Count > 1)
            {
                string message = String.Format(GlobalResource.StringRes.PARAM_MSG_NCG_USB_STICK, usPort);
                Utilities.CrossThreadUtil.statusStripControl(this.ss_statusBar, this.tslbl_status, message);
            }
            else if (usbList.Count == 1)
            {
                usbData = usbList[0];
                uEntity = usbData.Port;
                int nPort = GetPortNumber(uEntity);
                if ((usPort == _US1 && IsOdd(nPort)) || (usPort == _US0 && !IsOdd(nPort)))
                {
                    string message = String.Format(GlobalResource.StringRes.PARAM_MSG_NCG_INSERT_USB_STICK, usPort);
                    Utilities.CrossThreadUtil.statusStripControl(this.ss_statusBar, this.tslbl_status, message);
                    uEntity = string.Empty;
                }
                else
                {
                    Utilities.CrossThreadUtil.statusStripControl(this.ss_statusBar, this.tslbl_status, string.Empty);
                }

            }
            else
            {
                string message = String.Format(GlobalResource.StringRes.PARAM_MSG_NCG_INSERT_USB_STICK, usPort);
                Utilities.CrossThreadUtil.statusStripControl(this.ss_statusBar, this.tslbl_status, message);
            }
            return uEntity;
        }
        /// <summary>
        /// Takes the text before the first '.' and parses its first run of digits. Example:
        /// "COM12.3" gives "COM12" and then 12. Text with no digits leaves an empty group, and
        /// int.Parse then throws.
        /// </summary>
        private int GetPortNumber(string entity)
        {
            string portValue = entity.Split(new char[] { '.' })[0];

            string pattern = @"(\d+)";

            Match match = Regex.Match(portValue, pattern);
            string numberStr = match.Groups[1].Value;

            return int.Parse(numberStr);

        }

        /// <summary>
        /// Owner-draws each row name at the top-left of its bounds, green when the row is enabled
        /// and gray when it is not. The sender must be a ListBox whose items are cboDataList.
        /// </summary>
        private void cb_axisName_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e == null || e.Index < 0)
                return;

            e.DrawBackground();

            string Name = ((cboDataList)((ListBox)sender).Items[e.Index]).Name;
            Brush drawbrush = Brushes.Gray;
           
            if (((cboDataList)((ListBox)sender).Items[e.Index]).IsEnabled)
            {
                drawbrush = Brushes.Green;
            }
            else
            {
                drawbrush = Brushes.Gray;
            }
            e.Graphics.DrawString(Name, ((Control)sender).Font, drawbrush, e.Bounds.X, e.Bounds.Y);
        }

        /// <summary>
        /// Maps the chosen display text back to MachineAxesEnum by scanning the map keys and stores
        /// the first match in the selected row.
        /// </summary>
        private void cb_AxisEnum_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cb_axisName.SelectedItem != null)
            {
                cboDataList tAxis = this.cb_axisName.SelectedItem as cboDataList;

                foreach (MachineAxesEnum entity in GlobalEnumToString.MachineAxesEnumToString.Keys)
                {
                    if (Utilities.GlobalEnumToString.MachineAxesEnumToString[entity].Equals(this.cb_AxisEnum.SelectedItem.ToString()))
                    {
                        tAxis.AxisEnum = entity;
                        break;
                    }
                }
                this.AxisCheckChanged();
            }
        }
        private void EnablePivotXYZ(MachineAxesEnum axis)
        {


        }

        /// <summary>
        /// Double-click, F2 and Enter all open the same edit box through CreateEditBox.
        /// </summary>
        private void cb_axisName_DoubleClick(object sender, EventArgs e)
        {
            this.CreateEditBox(sender);
        }

        private void cb_axisName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F2)
                this.CreateEditBox(sender);
        }

        private void cb_axisName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                this.CreateEditBox(sender);
        }

        /// <summary>
        /// The selected row is read before removal so its type can still be checked afterwards.
        /// Removal is allowed only while more than three rows exist. Example: with 4 rows one can
        /// be removed, and a further try shows the minimum message. On MC5, removing a wrist axis
        /// refreshes the load-probe macro.
        /// </summary>
        private void btn_remove_Click(object sender, EventArgs e)
        {
            int index = this.cb_axisName.SelectedIndex;
            cboDataList axis = this.cb_axisName.SelectedItem as cboDataList;

            if (index != -1 && this.cb_axisName.Items.Count > 3)
            {
                this._DataList.RemoveAt(index);
                this.ShowListData();
                                  
                if (this.ControllerType == tagControllerType.MC5)
                    if(axis.EAxisType== AxisType.PERPENDICULAR_ROTATION)
                    this.SetLoadProbeMacro();
            }
            else if (!(this.cb_axisName.Items.Count > 3))
            {
                string msg = GlobalResource.StringRes.PARAM_MSG_NCG_AXIS_MINIMUM;
                Utilities.CrossThreadUtil.statusStripControl(this.ss_statusBar, this.tslbl_status, msg);
            }

            else
            {
                string msg = GlobalResource.StringRes.PARAM_MSG_NCG_SELECT_AXIS;
                Utilities.CrossThreadUtil.statusStripControl(this.ss_statusBar, this.tslbl_status, msg);

            }

        }
        /// <summary>
        /// Converts each AxisDef into a row using the current Unit and logs the names that start
        /// with "S" before binding.
        /// </summary>
        protected void ShowListData(List<AxisDef> list)
        {

            List<cboDataList> dataLists = new List<cboDataList>();
            foreach (AxisDef item in list)
            {
                if (item.DisplayedName.StartsWith("S"))
                    Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile(Garrolor.Software.NCGage.HelperLib.DebugLevels.DBG_NORMAL,
                         "[BaseConfigTool] ShowListData Axis name is {0}, enable = {1}, type = {2}",
                         new object[] {
                    item.DisplayedName,
                    item.AxisEnabled,
                    item.KinematicsType.ToString()});
               

                dataLists.Add(new cboDataList(item, this.Unit));
            }
            this.ShowListData(dataLists);
        }

        /// <summary>
        /// _DataList becomes this same list instance, so later edits to rows change what is bound.
        /// Clearing DataSource before reassigning makes the list box rebuild its items even for the
        /// same instance. The work is run through Invoke when called off the UI thread.
        /// </summary>
        protected void ShowListData(List<cboDataList> list)
        {
            this._DataList = list;

            if (this.cb_axisName.InvokeRequired)
            {
                this.cb_axisName.Invoke((SetMethodInvoker)(() =>
                {
                   
                    this.cb_axisName.DataSource = null;
                    this.cb_axisName.DataSource = list;
                    this.cb_axisName.DisplayMember = "Name";
                    this.cb_axisName.ValueMember = "Name";
                }));
            }
            else
            {
                this.cb_axisName.DataSource = null;
                this.cb_axisName.DataSource = list;
                this.cb_axisName.DisplayMember = "Name";
                this.cb_axisName.ValueMember = "Name";
            }

        }
        /// <summary>
        /// Rebinds the current _DataList; callers use it after changing the list in place.
        /// </summary>
        protected void ShowListData()
        {
            this.ShowListData(this._DataList);
        }

        /// <summary>
        /// If the selected row's name fails CheckUniqueName, the combo is set back to
        /// SelectedAxis's connect type, which fires this handler again. Otherwise the chosen type
        /// is stored in the row and AxisCheckChanged runs.
        /// </summary>
        private void cb_ConnectType_SelectedIndexChanged(object sender, EventArgs e)
        {


            if (this.cb_axisName.SelectedIndex != -1 && !this.CheckUniqueName(((cboDataList)this.cb_axisName.Items[this.cb_axisName.SelectedIndex]).Name))
            {
                this.cb_ConnectType.SelectedItem = Utilities.GlobalEnumToString.ConnectTypeToString[SelectedAxis.MCConnectType];
            }
            else if (this.cb_axisName.SelectedItem != null)
            {
                cboDataList tAxis = this.cb_axisName.SelectedItem as cboDataList;

                foreach (eConnectType entity in GlobalEnumToString.ConnectTypeToString.Keys)
                {
                    if (Utilities.GlobalEnumToString.ConnectTypeToString[entity].Equals(this.cb_ConnectType.SelectedItem.ToString()))
                    {
                        tAxis.MCConnectType = entity;
                        break;
                    }
                }
                this.AxisCheckChanged();
            }
        }

        private void btn_Up_Click(object sender, EventArgs e)
        {
            this.MoveUp();
        }

        private void btn_Down_Click(object sender, EventArgs e)
        {

            this.MoveDown();
        }

        private void MoveUp()
        {
            this.MoveItem(-1, this.cb_axisName);
        }

        private void MoveDown()
        {
            this.MoveItem(1, this.cb_axisName);
        }

        /// <summary>
        /// Swaps the selected row with its neighbour in _DataList, then rebinds and reselects it.
        /// Example: row 2 moved up (direction -1) is removed at 2, inserted at 1, and row 1 is
        /// selected. Moves past either end return without change.
        /// </summary>
        public void MoveItem(int direction, ListBox listBox)
        {
            // Checking selected item
            if (this.cb_axisName.SelectedItem == null || this.cb_axisName.SelectedIndex < 0)
                return; // No selected item - nothing to do

            // Calculate new index using move direction
            int newIndex = this.cb_axisName.SelectedIndex + direction;

            // Checking bounds of the range
            if (newIndex < 0 || newIndex >= this.cb_axisName.Items.Count)
                return; // Index out of range - nothing to do

            // The item is taken before RemoveAt because the selected index and item shift once the
            // list changes.
            object selected = this.cb_axisName.SelectedItem;
            this._DataList.RemoveAt(this.cb_axisName.SelectedIndex);
            this._DataList.Insert(newIndex, (cboDataList)selected);

            this.ShowListData();

            // Restore selection
            this.cb_axisName.SetSelected(newIndex, true);
        }

        /// <summary>
        /// Each text handler stores the raw text in the selected row without parsing it, then calls
        /// AxisCheckChanged even when no row is selected.
        /// </summary>
        private void tb_mLimit_TextChangedEventHandler(object sender, EventArgs e)
        {
            if (this.cb_axisName.SelectedItem != null)
            {
                cboDataList tAxis = this.cb_axisName.SelectedItem as cboDataList;
                tAxis.LowLimit = this.tb_mLimit.Text;
            }
            this.AxisCheckChanged();
        }

        private void tb_pLimit_TextChangedEventHandler(object sender, EventArgs e)
        {
            if (this.cb_axisName.SelectedItem != null)
            {
                cboDataList tAxis = this.cb_axisName.SelectedItem as cboDataList;
                tAxis.UpLimit = this.tb_pLimit.Text;
            }
            this.AxisCheckChanged();
        }

        /// <summary>
        /// Pivot text is stored as shown, that is already in the display unit that LoadAxisField
        /// produced with FormatValueInch.
        /// </summary>
        private void tb_PivotX_TextChangedEventHandler(object sender, EventArgs e)
        {
            if (this.cb_axisName.SelectedItem != null)
            {
                cboDataList tAxis = this.cb_axisName.SelectedItem as cboDataList;
                tAxis.PivotX = this.tb_PivotX.Text;
            }
            this.AxisCheckChanged();
        }

        private void tb_PivotY_TextChangedEventHandler(object sender, EventArgs e)
        {
            if (this.cb_axisName.SelectedItem != null)
            {
                cboDataList tAxis = this.cb_axisName.SelectedItem as cboDataList;
                tAxis.PivotY = this.tb_PivotY.Text;
            }
            this.AxisCheckChanged();
        }

        private void tb_PivotZ_TextChangedEventHandler(object sender, EventArgs e)
        {
            if (this.cb_axisName.SelectedItem != null)
            {
                cboDataList tAxis = this.cb_axisName.SelectedItem as cboDataList;
                tAxis.PivotZ = this.tb_PivotZ.Text;
            }
            this.AxisCheckChanged();
        }

        /// <summary>
        /// Rotation components are stored as text, like the pivot values.
        /// </summary>
        private void tb_RotateI_TextChangedEventHandler(object sender, EventArgs e)
        {
            if (this.cb_axisName.SelectedItem != null)
            {
                cboDataList tAxis = this.cb_axisName.SelectedItem as cboDataList;
                tAxis.RotateI = this.tb_RotateI.Text;
            }
            this.AxisCheckChanged();
        }

        private void tb_RotateJ_TextChangedEventHandler(object sender, EventArgs e)
        {
            if (this.cb_axisName.SelectedItem != null)
            {
                cboDataList tAxis = this.cb_axisName.SelectedItem as cboDataList;
                tAxis.RotateJ = this.tb_RotateJ.Text;
            }
            this.AxisCheckChanged();
        }

        private void tb_RotateK_TextChangedEventHandler(object sender, EventArgs e)
        {
            if (this.cb_axisName.SelectedItem != null)
            {
                cboDataList tAxis = this.cb_axisName.SelectedItem as cboDataList;
                tAxis.RotateK = this.tb_RotateK.Text;
            }
            this.AxisCheckChanged();
        }

        /// <summary>
        /// Stores the clockwise flag directly in the row's IsClockWise.
        /// </summary>
        private void ck_Clockwise_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cb_axisName.SelectedItem != null)
            {
                cboDataList tAxis = this.cb_axisName.SelectedItem as cboDataList;
                tAxis.IsClockWise = this.ck_Clockwise.Checked;
            }
            this.AxisCheckChanged();
        }

        /// <summary>
        /// Stores the PivotType property value in the row only when both a row and a pivot type are
        /// selected; unlike the other handlers it does not call AxisCheckChanged.
        /// </summary>
        private void cb_pivotType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cb_axisName.SelectedItem != null && this.cb_pivotType.SelectedItem != null)
            {
                cboDataList tAxis = this.cb_axisName.SelectedItem as cboDataList;
                tAxis.PivotType = this.PivotType;
            }
        }

        /// <summary>
        /// The unlock and lock macro texts are copied into the row unchanged.
        /// </summary>
        private void tb_Unlock_TextChanged(object sender, EventArgs e)
        {
            if (this.cb_axisName.SelectedItem != null)
            {
                cboDataList tAxis = this.cb_axisName.SelectedItem as cboDataList;
                tAxis.Unlock = this.tb_Unlock.Text;
            }
            this.AxisCheckChanged();
        }

        private void tb_Lock_TextChanged(object sender, EventArgs e)
        {
            if (this.cb_axisName.SelectedItem != null)
            {
                cboDataList tAxis = this.cb_axisName.SelectedItem as cboDataList;
                tAxis.Lock = this.tb_Lock.Text;
            }
            this.AxisCheckChanged();
        }

        /// <summary>
        /// Reads the expiry day count from the text box through NCConvert.StringToInt and writes it
        /// back as a decimal string.
        /// </summary>
        public int ExpireDays
        {
            get { return Utilities.NCConvert.StringToInt(this.tb_expireDays.Text); }
            set { this.tb_expireDays.Text = value.ToString(); }
        }
        

    }
}
