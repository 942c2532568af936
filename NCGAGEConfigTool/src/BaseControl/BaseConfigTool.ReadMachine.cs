/*
 * Reads machine settings from a CNC controller into the configuration form, uploads a program to
 * it, and runs the form's axis-creation, keyboard-option and focus handlers. ReadMachine checks
 * the controller type chosen in the combo box, then calls ReadMachineEx, which returns a list of
 * name/value pairs. It routes each pair by key, in a fixed order, to a form field, a UI control,
 * or a virtual hook that derived forms override. It then builds the axis list, updates rotation
 * centres, calls ReadMachineComplete and writes the status text. The comm buttons stay disabled
 * while a read or upload runs, and controls are updated through CrossThreadUtil calls.
 */
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Utilities;
using Utility.NC.Metrology;
using GlobalResource;

namespace NCGAGE_ConfigTool.BaseControl
{
    public abstract partial class BaseConfigTool : Form
    {
        #region virtual functions

        /// <summary>
        /// The base version clears the out flag and returns false, so a form that doesn't override
        /// it adds no extra macros.
        /// </summary>
        protected virtual bool CreateAdditionalMacros(ref bool bCreated)
        {
            bCreated = false;
            return false;
        }


        /// <summary>
        /// Disables the comm buttons, reads the pair list from the controller and applies each pair
        /// in order. It re-enables the buttons on every exit path, including after an exception,
        /// because the final call comes after the catch. The data file name is m_CncFilePath and
        /// ReadDataFile joined with no separator between them.
        /// </summary>
        protected void ReadMachine()
        {
            UpdateCommButtons(false, false);
            string fileName = string.Format("{0}{1}", m_CncFilePath, ReadDataFile);
            string platform = string.Empty;
            CrossThreadUtil.statusStripControl(ss_statusBar, tslbl_status, StringRes.MSG_READ_MACHINE + StringRes.MSG_IN_PROGRESS);
            try
            {
                // The combo text is turned back into a controller type. An empty combo, or a name
                // that maps to NoController, ends the read before anything is sent to the
                // controller.
                tagControllerType ctrlrType = tagControllerType.NoController;
                string cbbType = CrossThreadUtil.returnComboText(cbb_ControllerType);
                if (!String.IsNullOrEmpty(cbbType))
                {
                    ctrlrType = StringNameToControllerType(cbbType);
                    if (ctrlrType == tagControllerType.NoController) // don't have a proper tagControllerType
                    {
                        CrossThreadUtil.statusStripControl(ss_statusBar, tslbl_status, StringRes.MSG_FAILED);
                        MessageBox.Show(StringRes.CONFIG_TOOL_INVALID_CONTROL_TYPE, StringRes.CAP_CONFIG_TOOL);
                        // This early return skips the UpdateCommButtons call at the end, so the
                        // buttons are re-enabled here with the macros flag forced to false.
                        UpdateCommButtons(true, false);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(StringRes.CONFIG_TOOL_INVALID_CONTROL_TYPE, StringRes.CAP_CONFIG_TOOL);
                    CrossThreadUtil.statusStripControl(ss_statusBar, tslbl_status, StringRes.MSG_READ_MACHINE + StringRes.MSG_FAILED);
                    UpdateCommButtons(true, false);
                    return;
                }

                string appId = String.Empty;
                ArrayList nvList;
                // The controller type goes in as its enum member name, and the address as
                // "ip:port" built from the two text boxes. When ret is false no pairs are applied,
                // but ReadMachineComplete and the status update below still run.
                bool ret = ReadMachineEx(ctrlrType.ToString(),
                                        CommType,
                                        fileName,
                                        String.Format("{0}:{1}", CrossThreadUtil.returnText(ipAddrCtrl),
                                        CrossThreadUtil.returnText(tb_Port)),
                                              out nvList, out platform);


                if (ret)
                {
                    

                    List<AxisDef> axList = new List<AxisDef>();
                    // Holds the value of the most recent FiveAxisDefinition pair. Any axisLetter
                    // pair that comes before it in the list is processed with NoMechanicalType.
                    eMechanicalUnitType axDef = eMechanicalUnitType.NoMechanicalType;

                    // List items that are not string pairs are skipped. Most branches below match
                    // on Contains rather than Equals, so the first branch whose text appears
                    // anywhere in the key takes the pair, and the order of the branches decides
                    // which one that is.
                    foreach (object ob in nvList)
                    {
                        if (ob is KeyValuePair<string, string>)
                        {
                            KeyValuePair<string, string> nv = (KeyValuePair<string, string>)ob;
                            if (nv.Key.Contains(Utilities.eMachineSettingsItems.MachineTypeName.ToString()))
                            {
                                InferExtraInformationByMachineName(nv.Value);

                            }
                            else if (nv.Key.Contains("FiveAxisDefinition"))
                            {
                                // Enum.Parse throws on a value that is not a member name. The
                                // outer catch then stops the whole read, and pairs later in the
                                // list are not applied.
                                axDef = (eMechanicalUnitType)Enum.Parse(typeof(eMechanicalUnitType), nv.Value);

                            }
                            else if (nv.Key.Contains("toolOffsetType"))
                            {
                                m_MemoryType = (MemoryType)Enum.Parse(typeof(MemoryType), nv.Value);
                                CrossThreadUtil.textComboControl(cbb_ToolOffsetType, m_MemoryType.ToString());
                            }
                            else if (nv.Key.Contains("inches"))
                            {
                                // Any value containing a '0' character selects millimetres: "0"
                                // gives millimetres, "1" gives inches, and "10" also gives
                                // millimetres.
                                MeasurementUnits unit = nv.Value.Contains("0") ? MeasurementUnits.Millimeters : MeasurementUnits.Inches;
                                CrossThreadUtil.radioButtonControl(rb_MM, unit == MeasurementUnits.Millimeters);
                                CrossThreadUtil.radioButtonControl(rb_Inch, unit == MeasurementUnits.Inches);
                               
                            }
                            else if (nv.Key.Contains("CONTROLNAME"))
                            {
                                // Spaces are removed so the value can match an enum member name in
                                // UpdateControllerType's Enum.Parse. For example, "A B" becomes
                                // "AB".
                                string ct = nv.Value.Replace(" ", "");
                                Bugout.WriteFile(DebugLevels.Improtant, "CONTROLNAME {0} ret {1}", nv.Value, ct);
                                UpdateControllerType(ct);
                            }
                            else if (nv.Key.Contains(Utilities.eMachineSettingsItems.LoadProbeWithM423.ToString()))
                            {
                                // This flag and the similar ones below follow the same rule: a
                                // value with any '0' in it is false, and every other value,
                                // including an empty one, is true.
                                LoadProbeWithM423 = nv.Value.Contains("0") ? false : true;
                            }
                            else if (nv.Key.Contains(Utilities.eMachineSettingsItems.HasSubSpindle.ToString()))
                            {
                                HasSubSpindle = nv.Value.Contains("0") ? false : true;
                            }
                            else if (nv.Key.Contains(Utilities.eMachineSettingsItems.IsTwoTurrets.ToString()))
                            {
                                IsTwoTurrets = nv.Value.Contains("0") ? false : true;
                            }
                            else if (nv.Key.Equals(Utilities.eMachineSettingsItems.RefZeroOffset.ToString()))
                            {
                                // This branch matches the key exactly, so a SubRefZeroOffset key
                                // does not land here. ParseArray fills the three slots from
                                // space-separated tokens. Fewer than three tokens leaves the
                                // remaining slots at 0, and more than three throws
                                // IndexOutOfRangeException.
                                double [] o1 = new double[3];
                                ParseArray(nv.Value, ref o1);
                                RefZeroOffsetX = o1[0];
                                RefZeroOffsetY = o1[1];
                                RefZeroOffsetZ = o1[2];
                            }
                            else if (nv.Key.Equals(eMachineSettingsItems.SubRefZeroOffset.ToString()))
                            {
                                 double [] o2 = new double[3];
                                 ParseArray(nv.Value, ref o2);
                                SubRefZeroOffsetX = o2[0];
                                SubRefZeroOffsetY = o2[1];
                                SubRefZeroOffsetZ = o2[2];
                            }
                            else if (nv.Key.Equals(eMachineSettingsItems.AxisLimits.ToString()))
                            {
                                // Passes the grid row list and the pair to the derived form. The
                                // base ReadAxisLimits does nothing.
                                ReadAxisLimits(ref _DataList, ref nv);
                            }
                            else if (nv.Key.Contains("axisLetter"))
                            {
                                // Each axisLetter pair may add one AxisDef to axList. The new axis
                                // uses axDef as it stands at this point in the list.
                                ProcessAxisLetter(axDef, nv.Value, ref axList);

                            }
                            else if (nv.Key.Equals(eMachineSettingsItems.PrimRotCenter.ToString()))
                            {
                                // The rotation centre array is filled in place. When tool length
                                // referencing is enabled, ReferenceToolLength is reset to 0.
                                ParseArray(nv.Value, ref m_rotCenter);
                                if (IsToolLengthReferenceEnabled())
                                {
                                    ReferenceToolLength = 0.0;
                                }
                            }
                            else if (nv.Key.Equals(eMachineSettingsItems.IsReadOK.ToString()))
                            {
                                m_isReadOK = nv.Value.Contains("0") ? false : true;
                            }
                            else if(nv.Key.Contains(eMachineSettingsItems.SubRotCenter.ToString()))
                            {
                                ParseArray(nv.Value, ref m_rotCenterSubSpindle);
                            }
                            else if (nv.Key.Contains(eMachineSettingsItems.RotOffset.ToString()))
                            {
                                ParseArray(nv.Value, ref m_rotCenterOffset);
                            }
                            else if (nv.Key.Contains(eMachineSettingsItems.PivotDistance.ToString()))
                            {
                                // The success flag is ignored, so PivotDistance takes whatever
                                // StringToDouble returns, even for text it can't convert.
                                bool pivotOk = false;
                                PivotDistance = NCConvert.StringToDouble(nv.Value, out pivotOk);
                            }
                            else if (nv.Key.Contains("ctrldirectory"))
                            {
                                // Only updates the status text, combining the platform returned by
                                // ReadMachineEx with the directory value. No field is stored.
                                CrossThreadUtil.statusStripControl(ss_statusBar, tslbl_status, StringRes.MSG_READ_MACHINE + platform + " : " + nv.Value );
                            }
                            else if (nv.Key.Contains("GSystemType"))
                            {
                                m_gSystemType = (eGSystemType)Enum.Parse(typeof(eGSystemType), nv.Value);
                            }
                            else if (nv.Key.Contains("ShiftAxisValue"))
                            {
                                bool ok = false;
                                m_shiftAxisValue = NCConvert.StringToDouble(nv.Value, out ok);
                            }
                            else if (nv.Key.Contains(eMachineSettingsItems.DecimalDigitOffsets.ToString()))
                            {
                                m_decimalPlaces = NCConvert.StringToInt(nv.Value);
                            }
                            else if (nv.Key.Contains(eMachineSettingsItems.ControlMachineApiVersion.ToString()))
                            {
                                m_sMachineAPIVersion = nv.Value;
                            }
                            else if (nv.Key.Contains(eMachineSettingsItems.PelvavelMacrosForMachineMaker.ToString()))
                            {
                                m_bPelvavelMacroVariablesForMachineMaker = (nv.Value.Contains("0") ? false : true);
                                Bugout.WriteFile(DebugLevels.Default, string.Format("ReadMachine nv.Value={0} m_bPelvavelMacroVariablesForMachineMaker={1}",
                                    nv.Value, m_bPelvavelMacroVariablesForMachineMaker), false);
                            }
                            else
                            {
                                // Keys no earlier branch matched go to the derived form. If it
                                // declines the key, the status shows a failure and the key is
                                // written to the console, but the loop goes on. The status is
                                // replaced again once the read ends.
                                if (!ProcessCustomParameter(nv.Key, nv.Value))
                                {
                                    CrossThreadUtil.statusStripControl(ss_statusBar, tslbl_status, StringRes.MSG_READ_MACHINE + StringRes.MSG_FAILED);

                                    Console.WriteLine(nv.Key + " has not been parsed");
                                }
                            }

                        }
                    }


                    // Axes are shown only if at least one axisLetter pair produced an entry. On
                    // DIMAXX machines that are not VariAxis, the load-probe macro is then set from
                    // the current settings.
                    if (axList.Count > 0)
                    {
                        ShowListData(axList);

                        if (NCGUtility.OEM == eOEMType.DIMAXX && !IsVariAxis)
                        {
                            SetLoadProbeMacro();
                        }
                    }

                    // Runs after every successful read, even when no axes were found.
                    UpdateRotCenters();
                }

                // Runs whether or not ReadMachineEx succeeded. A non-empty string it returns
                // replaces the whole status text built below.
                ReadMachineComplete(out appId);
                
                StringBuilder rt;
                rt = new StringBuilder();
                rt.Append(StringRes.MSG_READ_MACHINE);
                rt.Append(platform);
                // For example, platform "P" with API version "2" gives MSG_READ_MACHINE followed
                // by "P (2) ".
                if (!String.IsNullOrEmpty(m_sMachineAPIVersion))
                {
                    rt.Append(" (" + m_sMachineAPIVersion + ") ");
                }
                if (!string.IsNullOrEmpty(appId))
                {
                    rt = new StringBuilder();
                    rt.Append(appId);
                }

                CrossThreadUtil.statusStripControl(ss_statusBar, tslbl_status, rt.ToString());
            }
            catch (Exception e)
            {
                // Logs the exception and its stack trace, marks the status as failed, and shows
                // message, source and stack in one box. Execution then falls through to the
                // re-enable below.
                Bugout.CreateException(e);
                CrossThreadUtil.statusStripControl(ss_statusBar, tslbl_status, StringRes.MSG_READ_MACHINE + StringRes.MSG_FAILED);
                Bugout.WriteFile(DebugLevels.Default, e.StackTrace, false);
                MessageBox.Show(e.Message + e.Source + e.StackTrace, StringRes.CAP_CONFIG_TOOL);
            }

            UpdateCommButtons(true, bAreMacrosGenerated);


        }

        /// <summary>
        /// Returning null leaves the standard status text in place.
        /// </summary>
        protected virtual void ReadMachineComplete(out string errorMessage)
        {
            errorMessage = null;
        }



        /// <summary>
        /// Returning false reports the key as not parsed to ReadMachine.
        /// </summary>
        protected virtual bool ProcessCustomParameter(string nvKey, string nvValue)
        {
            return false;
        }

        protected virtual void ReadAxisLimits(ref List<cboDataList> dataList ,ref KeyValuePair<string, string> nv)
        {

        }

        protected virtual void InferExtraInformationByMachineName(string machineTypeName)
        {

        }

        /// <summary>
        /// Adds one AxisDef per call and gives it a 1-based index equal to the list's new count.
        /// Both branches below work out to Count + 1: an empty list gives 1, and a list of two
        /// gives 3.
        /// </summary>
        protected virtual void ProcessAxisLetter(eMechanicalUnitType machineType, string parameterString, ref List<AxisDef> axlist)
        {
            string axisId = String.Empty;
            string nameStr = String.Empty;
            int axisIdx;
            if (axlist.Count > 0)
            {
                axisIdx = axlist.Count + 1;
            }
            else
            {
                axisIdx = 1;
            }

            // With a dash, the text before the first dash is the displayed name and its first
            // character is the axis letter; "X2-abc" gives name "X2" and letter "X". Without a
            // dash, the name is only the first character. An empty string makes Substring throw.
            if (parameterString.Contains("-"))
            {
                string[] splitStr = parameterString.Split('-');
                axisId = splitStr[0].Substring(0, 1); 
                nameStr = splitStr[0];
            }
            else
            {
                axisId = parameterString.Substring(0, 1);
                nameStr = axisId;
            }

            // The lookup is case-sensitive, so a lowercase or unknown letter adds nothing and
            // returns quietly.
            if (!Enum.IsDefined(typeof(MachineAxesEnum), axisId))
            {
                return;
            }
            MachineAxesEnum ax = (MachineAxesEnum)Enum.Parse(typeof(MachineAxesEnum), axisId);

            // Only X, Y, Z, W, A, B and C produce an axis. Any other defined member falls through
            // without adding one.
            switch (ax)
            {
                case MachineAxesEnum.X:
                case MachineAxesEnum.Y:
                case MachineAxesEnum.Z:
                case MachineAxesEnum.W:
                case MachineAxesEnum.A:
                case MachineAxesEnum.B:
                case MachineAxesEnum.C:
                    // W keeps the undefined type and no connection unless ParseAxisParameter
                    // changes them. X, Y and Z default to linear, and A, B and C to rotary.
                    AxisType aType = AxisType.X_Y_Z_AxisTypeUndefined;
                    eConnectType eConnectType = eConnectType.MCConnectionNone;
                    eTablePosition tablePos = eTablePosition.Off;
                    if (ax == MachineAxesEnum.X ||
                        ax == MachineAxesEnum.Y ||
                        ax == MachineAxesEnum.Z )
                    {
                        aType = AxisType.X_Y_Z_AxisTypeLinear;
                        eConnectType = eConnectType.MCConnectionXYZ;
                    }
                    if (ax == MachineAxesEnum.A ||
                        ax == MachineAxesEnum.B ||
                        ax == MachineAxesEnum.C)
                    {
                        aType = AxisType.X_Y_Z_AxisTypeRotary;
                        eConnectType = eConnectType.MCConnectionWyzd;
                    }
                    // The derived form can override the type, connection and table position from
                    // the rest of the parameter string. The base version leaves them as set above.
                    ParseAxisParameter(parameterString, ax, machineType, ref aType, ref eConnectType, ref tablePos);
                    AxisDef atmp = new AxisDef(true, nameStr, aType, ax, axisIdx, eConnectType, m_XDiam);

                                
                    // The table position is stored only for rotary-table machines. For other
                    // machine types, the value ParseAxisParameter set is dropped.
                    if (machineType == eMechanicalUnitType.RotaryTable)
                    {
                        atmp.RotaryTableType = eTableType.RotaryTable;
                        atmp.TablePosition = tablePos;

                    }
                    
                    axlist.Add(atmp);
                    break;
            }
                                           
        }

        /// <summary>
        /// The base version leaves all three ref values unchanged.
        /// </summary>
        protected virtual void ParseAxisParameter(string parameterString, MachineAxesEnum ax, eMechanicalUnitType machineType, ref AxisType atype, ref eConnectType connectType, ref eTablePosition tablepos)
        {
            

        }

        /// <summary>
        /// Splits on single spaces and converts each token into the same index of varray. Two
        /// spaces in a row produce an empty token that still takes a slot. The result reflects only
        /// the last token's conversion flag. For example, "1.5 2 3" fills [1.5, 2, 3] and returns
        /// the flag for "3". More tokens than slots throws IndexOutOfRangeException.
        /// </summary>
        protected bool ParseArray(string valueString, ref double[] varray)
        {
            bool ret = false;
            string[] strarray = valueString.Split(new char[] { ' ' });
            int i = 0;
            foreach (string s in strarray)
            {
                varray[i] = NCConvert.StringToDouble(strarray[i], out ret);
                i++;
            }
            return ret;
        }

        /// <summary>
        /// Parses the space-stripped enum name (case-sensitive, and it throws if there is no
        /// match), converts it to its display name, and sets that as the combo text. An exception
        /// here reaches ReadMachine's catch.
        /// </summary>
        protected virtual void UpdateControllerType(string strType)
        {

            Bugout.WriteFile(DebugLevels.Improtant, "UpdateControllerType - {0} ", strType);

            tagControllerType nValue = (tagControllerType)Enum.Parse(typeof(tagControllerType), strType);
            string ctrlName = ControllerTypeToStringName(nValue);
            Bugout.WriteFile(DebugLevels.Improtant, "CONTROLNAME {0} ret {1}", nValue.ToString(), ctrlName);
            CrossThreadUtil.textComboControl(cbb_ControllerType, ctrlName);

        }

        /// <summary>
        /// Sends the file named in the output text box to the controller, using the same type and
        /// address scheme as ReadMachine. Unlike ReadMachine, it does not reject a name that maps
        /// to NoController.
        /// </summary>
        private void UploadProgram()
        {
            UpdateCommButtons(false, false);
            CrossThreadUtil.statusStripControl(ss_statusBar, tslbl_status, StringRes.MSG_UPLOAD_PROGRAM + StringRes.MSG_IN_PROGRESS);
            try
            {
                string cbbType = CrossThreadUtil.returnComboText(cbb_ControllerType);
                // An empty combo returns here before the final UpdateCommButtons call, so the
                // buttons are re-enabled here first.
                if (cbbType.Equals(string.Empty))
                {
                    Bugout.WriteFile(DebugLevels.Default, string.Format("ConfigTool.UploadProgram Error. The controller type is Empty"), false);
                    CrossThreadUtil.statusStripControl(ss_statusBar, tslbl_status, StringRes.MSG_FAILED);
                    UpdateCommButtons(true, bAreMacrosGenerated);
                    return;
                }

                tagControllerType ctrlrType = tagControllerType.NoController;
                ctrlrType = StringNameToControllerType(cbbType);
                string fileName = string.Format("{0}{1}", m_CncFilePath, CrossThreadUtil.returnText(tb_OutputFile));
                string outmsg;

           
                // The return value is not checked. The status always shows the message the upload
                // reports.
                UploadProgramEx(ctrlrType.ToString(),
                        CommType,
                        fileName,
                        String.Format("{0}:{1}",

                        CrossThreadUtil.returnText(ipAddrCtrl),
                        CrossThreadUtil.returnText(tb_Port)),
                              out outmsg);

                CrossThreadUtil.statusStripControl(ss_statusBar, tslbl_status, StringRes.MSG_UPLOAD_PROGRAM + outmsg);

            }
            catch (Exception e)
            {
                Bugout.CreateException(e);
                CrossThreadUtil.statusStripControl(ss_statusBar, tslbl_status, StringRes.MSG_UPLOAD_PROGRAM + StringRes.MSG_FAILED);
                MessageBox.Show(e.Message, StringRes.CAP_CONFIG_TOOL);
            }

            UpdateCommButtons(true, bAreMacrosGenerated);
        }

        /// <summary>
        /// Copies one grid row into a new AxisDef. Basic fields are always copied; limits, macros
        /// and lock settings only when bAllInfo is set. Rotation data is added only for enabled
        /// axes whose enum value is at least A's.
        /// </summary>
        public AxisDef GetAxisField(cboDataList axisData, bool bAllInfo)
        {


            AxisDef axdf = new AxisDef();
            axdf.AxisEnabled = axisData.IsEnabled;

            axdf.DisplayedName = axisData.Name;

            axdf.KinematicsType = axisData.EAxisType;

            axdf.MaptoNCGAxisID = axisData.AxisEnum;
            axdf.GroupedPart = axisData.MCConnectType;
            axdf.AddressOffset = NCConvert.StringToInt(axisData.AxisOffset);
            axdf.DIAx = axisData.Diax;
            if (bAllInfo)
            {
                axdf.ControlAxisIndex = axisData.ControlAxisIndex;
                axdf.MacroAxis = axisData.MacroAxis;
                axdf.ControlAxisIndex = axisData.ControlAxisIndex;
                axdf.NegtiveLimit = NCConvert.StringToDouble(axisData.LowLimit);
                axdf.PlusLimit = NCConvert.StringToDouble(axisData.UpLimit);
                axdf.MacroUnlock = axisData.Unlock;
                axdf.MacroLock = axisData.Lock;
                // Negative for enum members numbered before A. Those axes skip the pivot, rotation
                // and table data.
                int axID = (int)axdf.MaptoNCGAxisID - (int)MachineAxesEnum.A;
                if (axID >= 0 && axdf.AxisEnabled)
                {
            
                    axdf.RotateDirection = (axisData.IsClockWise) ? RotaryDirection.Clockwise : RotaryDirection.CounterClockwise;
                    // Pivot coordinates pass through FormatValueMM using the current Unit. The IJK
                    // rotation vector below is stored without unit conversion.
                    axdf.PivotXYZ[0] = cboDataList.FormatValueMM(Unit, NCConvert.StringToDouble(axisData.PivotX));
                    axdf.PivotXYZ[1] = cboDataList.FormatValueMM(Unit, NCConvert.StringToDouble(axisData.PivotY));
                    axdf.PivotXYZ[2] = cboDataList.FormatValueMM(Unit, NCConvert.StringToDouble(axisData.PivotZ));
                    Bugout.WriteFile(DebugLevels.Improtant, string.Format("GetAxisField axis {0} rotCenter returning {1}, {2}, {3}", 
                        axdf.MaptoNCGAxisID, axdf.PivotXYZ[0], axdf.PivotXYZ[1], axdf.PivotXYZ[2]), false);
                    axdf.RotationIJK[0] = NCConvert.StringToDouble(axisData.RotateI);
                    axdf.RotationIJK[1] = NCConvert.StringToDouble(axisData.RotateJ);
                    axdf.RotationIJK[2] = NCConvert.StringToDouble(axisData.RotateK);

                    if (axdf.KinematicsType == AxisType.X_Y_Z_AxisTypeRotary)
                    {
                        axdf.RotaryTableType = axisData.RotaryTableType;
                        axdf.TablePosition = axisData.TablePosition;
                    }
                    axdf.Dummy1 = axisData.dummy;
                    axdf.PivotType = axisData.PivotType;
                }

            }

              
            return axdf;
        }

        /// <summary>
        /// Counts enabled wrist axes and enabled rotary axes in the grid, recording rotary axis IDs
        /// in a three-slot array. It also records which slot the Dominant table axis occupies.
        /// </summary>
        private void DetermineAxesType(ref int num_rt, ref int num_wrists, out MachineAxesEnum[] rtAxes)
        {
            rtAxes = new MachineAxesEnum[3];
            num_rt = 0;
            num_wrists = 0;
            eConnectType grp = eConnectType.MCConnectionNone;


            foreach (cboDataList tt in _DataList)
            {
                AxisDef axdf = GetAxisField(tt, true);

                if (axdf.AxisEnabled && axdf.KinematicsType == AxisType.X_Y_Z_AxisTypeRotary)
                {
                    // Each rotary axis writes into the slot at the current count. For example, two
                    // Table-group axes end up in slots 0 and 1 with a count of 2. A Head axis
                    // followed by a Table axis leaves the count at 1, with the second axis written
                    // into slot 1.
                    rtAxes.SetValue(axdf.MaptoNCGAxisID, num_rt);
                    if (axdf.TablePosition == eTablePosition.Dominant)
                        _DominantIndex = num_rt;
                    // The count grows only for the first rotary axis, or when an axis is in the
                    // same group as the previous rotary axis. The group is then updated to the
                    // current axis's group.
                    if (grp == eConnectType.MCConnectionNone || (grp != eConnectType.MCConnectionNone && axdf.GroupedPart == grp))
                        num_rt++;
                    grp = axdf.GroupedPart;
                }
                else if (axdf.AxisEnabled && axdf.KinematicsType == AxisType.X_Y_Z_AxisTypeWrist)
                    num_wrists++;
            }
        }

        /// <summary>
        /// Hides the tab by detaching it from the tab control and shows it by attaching it again.
        /// </summary>
        private void ShowKeyBoardTab(bool isShow)
        {
            if (isShow)
                tabPage4.Parent = tabCtrl;
            else
                tabPage4.Parent = null;
        }

        /// <summary>
        /// Any selected controller type shows the keyboard tab and hides the credentials group.
        /// With no selection, nothing changes.
        /// </summary>
        protected void UpdateKeyBoardTab()
        {
            tagControllerType tagCT = tagControllerType.NoController;
            object obj = CrossThreadUtil.getComboBoxSelectedItem(this, cbb_ControllerType);
            if (obj != null)
            {
                tagCT = StringNameToControllerType(obj.ToString());
                ShowKeyBoardTab(true);
                DisableCredentials(true);
            }
        }

        protected virtual void cbb_ControllerType_SelectionChanged()
        {

        }

        private void cbb_ControllerType_SelectionIndexChanged(object sender, EventArgs e)
        {
            cbb_ControllerType_SelectionChanged();
        }

        private void chk_ReadShiftAxis_CheckedChanged(object sender, EventArgs e)
        {
            // The shift parameter box is editable only while the checkbox is ticked.
            tb_shiftParameter.Enabled = (sender as CheckBox).Checked;
        }

        private void ShowSpindleOrientation(bool isShow)
        {
            groupBoxClamp.Visible = isShow;
            chk_Use.Visible = isShow;
        }

        /// <summary>
        /// Uses the same detach and reattach method as the keyboard tab.
        /// </summary>
        protected void ShowUSBTab(bool isShow)
        {
            if (isShow)
                tabPage6.Parent = tabCtrl;
            else
                tabPage6.Parent = null;
        }

        
        #endregion
        #region Common

        #region Focus
        /// <summary>
        /// Follows the chain of active controls down through nested containers until it finds the
        /// on-screen keyboard, then focuses it and brings it to the front. The walk stops at the
        /// first control that is not a container. If the chain ends with no keyboard, nothing
        /// happens.
        /// </summary>
        public void MainFormFocus()
        {
            Control active = this.ActiveControl;
            while (active != null)
            {
                if (active is CustomControls.KeyBoardUserControl)
                {
                    CustomControls.KeyBoardUserControl kb = active as CustomControls.KeyBoardUserControl;
                    kb.Focus();
                    kb.SetTopMost();
                    return;
                }

                if (active is ContainerControl)
                {
                    ContainerControl container = active as ContainerControl;
                    active = container.ActiveControl;
                }
                else
                    break;

            }
        }

        private void BaseConfigTool_Activated(object sender, EventArgs e)
        {
            MainFormFocus();

        }

        /// <summary>
        /// After the form has been deactivated, the next paint gives focus back to the keyboard
        /// once, then clears the flag so later paints don't repeat it.
        /// </summary>
        private void BaseConfigTool_Paint(object sender, PaintEventArgs e)
        {
            if (m_bLoseFocus)
            {
                MainFormFocus();
                m_bLoseFocus = false;
            }
        }

        /// <summary>
        /// Sets the flag that the next Paint event checks.
        /// </summary>
        private void BaseConfigTool_Deactivate(object sender, EventArgs e)
        {
            m_bLoseFocus = true;
        }
        #endregion

        #region KeyBoard Options
        /// <summary>
        /// Setting the value also pushes it to the shared keyboard data and shows or hides the
        /// option controls. Setting Checked may raise CheckedChanged, which sets this property
        /// again. The second assignment doesn't change Checked, so it doesn't fire the event again.
        /// </summary>
        public bool EnableKeyBoard
        {
            get { return ck_enableKeyboard.Checked; }
            set
            {
                ck_enableKeyboard.Checked = value;
                KeyBoard.KeyBoardData.EnableKeyBoard = value;
                ShowKbOptions(value);
            }
        }

        public Color KeyBoardBackColor
        {
            get { return btn_KeyboardBackColor.BackColor; }
            set { btn_KeyboardBackColor.BackColor = value; }
        }

        /// <summary>
        /// The getter parses the text box on every read.
        /// </summary>
        public int KeySize
        {
            get { return NCConvert.StringToInt(tb_KeySize.Text); }
            set { tb_KeySize.Text = value.ToString(); }
        }

        public Color KeyFrameColor
        {
            get { return btn_KeyFrameColor.BackColor; }
            set { btn_KeyFrameColor.BackColor = value; }
        }

        public Color NormalBackColor
        {
            get { return btn_normalBackColor.BackColor; }
            set { btn_normalBackColor.BackColor = value; }
        }

        public Color HoverBackColor
        {
            get { return btn_hoverBackColor.BackColor; }
            set { btn_hoverBackColor.BackColor = value; }
        }

        public Color PressBackColor
        {
            get { return btn_pressBackColor.BackColor; }
            set { btn_pressBackColor.BackColor = value; }
        }

        /// <summary>
        /// The getter reads the text through the integer conversion, so the returned double holds
        /// that integer result. The setter writes the double's own text form.
        /// </summary>
        public double FontSize
        {
            get { return NCConvert.StringToInt(tb_fontSize.Text); }
            set { tb_fontSize.Text = value.ToString(); }
        }

        public Color FontColor
        {
            get { return btn_fontColor.BackColor; }
            set { btn_fontColor.BackColor = value; }
        }

        /// <summary>
        /// Shared by the colour buttons. The chosen colour is stored as the clicked button's
        /// BackColor, which is where the colour properties read it from. Cancelling the dialog
        /// leaves the colour unchanged.
        /// </summary>
        private void btn_ButtonColor_Click(object sender, EventArgs e)
        {
            if (sender is Button)
            {
                Button btn = sender as Button;
                ColorDialog dlg = new ColorDialog();
                DialogResult result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    btn.BackColor = dlg.Color;
                }
            }
        }

        private void ck_enableKeyboard_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableKeyBoard = (sender as CheckBox).Checked;
        }

        private void ShowKbOptions(bool visible)
        {
            gbCharacter.Visible = visible;
            gbKey.Visible = visible;
            lb_backColor.Visible = visible;
            btn_KeyboardBackColor.Visible = visible;
        }

        /// <summary>
        /// Passing true hides the credentials group.
        /// </summary>
        private void DisableCredentials(bool bDisabled)
        {
            gb_Credentials.Visible = !bDisabled;
        }


       
        #endregion

        #endregion

        #region Events

        /// <summary>
        /// Keeps at most 32 characters. Text longer than that is replaced with the last accepted
        /// value, so typing a 33rd character puts the previous 32 back. That reassignment raises
        /// TextChanged again, and this time the text is short enough to be stored.
        /// </summary>
        private void PWD_TextChangedEventHandler(Object sender, EventArgs e)
        {
            TextBoxBase ctrl = sender as TextBoxBase;

            if (ctrl != null)
            {
                string pwd = ctrl.Text;
                if (!String.IsNullOrEmpty(pwd) && pwd.Length > 32)
                    ctrl.Text = password;
                else
                    password = pwd;
            }
        }

        /// <summary>
        /// Updates the load-probe macro whenever this radio button changes.
        /// </summary>
        private void rb_M423_CheckedChanged(object sender, EventArgs e)
        {
            SetLoadProbeMacro();
        }

        /// <summary>
        /// Adds a disabled linear axis named from the text box. With 3, 4 or 5 rows, the new axis
        /// is A (index 4, Head), B (index 5, Head) or C (index 6, Table), with no duplicate-name
        /// check. Any other count is rejected at 32 or more rows; below that it is checked against
        /// existing names. An empty name only clears the status.
        /// </summary>
        private void btn_createAxis_Click(object sender, EventArgs e)
        {
            AxisDef axdf;
            CrossThreadUtil.statusStripControl(ss_statusBar, tslbl_status, string.Empty);
            if (!String.IsNullOrEmpty(tb_axisName.Text))
            {
                ch_Enable.Enabled = true;
                if (_DataList.Count == 3)
                {
                    axdf = new AxisDef(false, tb_axisName.Text, AxisType.X_Y_Z_AxisTypeLinear, MachineAxesEnum.A, 4, eConnectType.MCConnectionHead, false);
                    LoadAxisField(3, axdf, true, true);
                }
                else if (_DataList.Count == 4)
                {
                    axdf = new AxisDef(false, tb_axisName.Text, AxisType.X_Y_Z_AxisTypeLinear, MachineAxesEnum.B, 5, eConnectType.MCConnectionHead, false);
                    LoadAxisField(4, axdf, true, true);
                }
                else if (_DataList.Count == 5)
                {
                    axdf = new AxisDef(false, tb_axisName.Text, AxisType.X_Y_Z_AxisTypeLinear, MachineAxesEnum.C, 6, eConnectType.MCConnectionTable, false);
                    LoadAxisField(5, axdf, true, true);
                }
                else
                {
                    if (_DataList.Count >= 32)
                    {
                        string msg = StringRes.PARAM_MSG_NCG_EXCEED_MAXIMUM;
                        CrossThreadUtil.statusStripControl(ss_statusBar, tslbl_status, msg);
                        return;
                    }
                    // When exactly one existing row has the same name, the axis gets a Table
                    // connection. More than one match rejects the name. No match gives a Head
                    // connection. For example, with 0 rows and no match, the new axis has index 1
                    // and goes into row 0.
                    int count = IsNameExist();
                    if (count == 1)// valid
                    {
                        axdf = new AxisDef(false, tb_axisName.Text, AxisType.X_Y_Z_AxisTypeLinear, MachineAxesEnum.C, _DataList.Count + 1, eConnectType.MCConnectionTable, false);
                    }
                    else if (count > 1)// name duplicated
                    {
                        tb_axisName.Clear();
                        string msg = StringRes.PARAM_MSG_NCG_DUPLICATED_NOT_ALLOWED;
                        CrossThreadUtil.statusStripControl(ss_statusBar, tslbl_status, msg);
                        return;
                    }
                    else
                    {
                        axdf = new AxisDef(false, tb_axisName.Text, AxisType.X_Y_Z_AxisTypeLinear, MachineAxesEnum.C, _DataList.Count + 1, eConnectType.MCConnectionHead, false);
                    }
                    LoadAxisField(_DataList.Count, axdf, true, true);
                }
                // After adding, the rotary-table and table-position controls are hidden and the
                // name box is cleared.
                ShowRotaryTable(false);
                ShowTablePosition(false);
                tb_axisName.Text = String.Empty;
            }
        }

        /// <summary>
        /// Counts grid rows whose name matches the text box, ignoring case, so "x" matches "X". An
        /// empty grid gives 0.
        /// </summary>
        private int IsNameExist()
        {
            int num = 0;
            if (_DataList.Count > 0)
            {
                foreach (cboDataList nv in _DataList)
                {
                    if (string.Compare(nv.Name, tb_axisName.Text, true) == 0)
                    {
                        num++;
                    }
                }
            }
            return num;
        }

        #endregion
    }
}
