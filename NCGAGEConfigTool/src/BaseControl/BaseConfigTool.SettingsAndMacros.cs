/*
 * Moves a machine's configuration between this form and a MachineDef, and turns the form's values
 * into a controller macro file through a Tcl interpreter. initialSettings, SetDefaultParameters
 * and UpdateDefaultMacroPrograms fill in starting values. LoadSettings copies a MachineDef into
 * the form's properties, axis list and rotation centres. SaveSettings builds a fresh MachineDef
 * from them, adjusts pivots in SaveRotCenters and writes the result. GenerateMacros prepares the
 * interpreter, lets the Generate* helpers set Tcl variables, then runs the controller's rule
 * script, which reads those variables. The axis list _DataList, the rotation-centre arrays and the
 * shared on-screen keyboard data link all of these paths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

using Garrolor.Software.NCGage.HelperLib;
using CtrlrInterface;
using Kinematics;
using Utilities;
using Utilities.EventArgs;
using Utilities.Settings;
using Utility.NC.Metrology;

namespace NCGAGE_ConfigTool.BaseControl
{
    public abstract partial class BaseConfigTool : Form
    {
        /// <summary>
        /// Puts the form back into a known starting state before any machine file is read:
        /// connection, units, probe and spindle strings, offsets and turret/sub-spindle flags,
        /// keyboard look, and the MTM/DFQ block. It sets values and control states only; it writes
        /// nothing to KeyBoard.KeyBoardData, which InitialKBColors or LoadSettings do later.
        /// </summary>
        private void initialSettings()
        {
            // Default connection is TCP to the local loopback address on port 8001; LoadSettings
            // replaces all three from the machine file.
            IPAddr = "127.0.0.1";
            Port = 8001;
            CommType = eCommType.TCP;
            Unit = MeasurementUnits.Metric;
            ProbePLCAddress = "X0004.7 H";
            ToolNumAddress = "4120";
            ToolOffsetType = MemoryType.R;
            // The spindle orient string is stored as given, with the literal "<angle>" token left
            // in it; GenerateCommonMacros passes it to Tcl unchanged as SPINDLEORIENT.
            SpindlePosition = "M19S<angle>";
            // Empty clamp and unclamp strings are also passed to Tcl as they are, so the rule
            // script receives empty values rather than missing ones.
            UnClampSpindle = string.Empty;
            ClampSpindle = string.Empty;
            ProbeDirection = MeasurementFace.Front;
            // All pivot and reference-zero offsets start at zero, for both the main spindle and
            // the sub-spindle, so a machine without these features saves zeros.
            PivotDistance = 0.0;
            RefZeroOffsetX = 0.0;
            RefZeroOffsetY = 0.0;
            RefZeroOffsetZ = 0.0;
            SubRefZeroOffsetX = 0.0;
            SubRefZeroOffsetY = 0.0;
            SubRefZeroOffsetZ = 0.0;
            HasSubSpindle = false;
            IsTwoTurrets = false;
            LoadProbeWithM423 = false;
            UseShiftAxis = false;
            // default to US0 empty
            US0Entity = string.Empty; 
            // default to US1 empty
            US1Entity = string.Empty;
            // The shift parameter box is given its text directly, not through a property, so
            // nothing else reacts to this default the way the property setters might.
            tb_shiftParameter.Text = "8811";

            // The T-series group stays hidden until a derived form or a later step shows it.
            gb_TSeriesSettings.Hide();

            EnableKeyBoard = true;
            // The colour defaults here are held in the form's properties only; the keyboard itself
            // picks them up when InitialKBColors runs.
            KeyBoardBackColor = Color.FromArgb(27, 27, 27);
            FontColor = Color.White;
            KeyFrameColor = Color.FromArgb(255, 89, 1);

            NormalBackColor = Color.FromArgb(27, 27, 27);
            HoverBackColor = Color.FromArgb(27, 27, 27);
            // Normal and hover backgrounds are the same colour, so only a key press changes a
            // key's look by default.
            PressBackColor = Color.FromArgb(255, 89, 1);

            KeySize = 43;
            FontSize = 20.0;

            // G31 is the default probing selection, and HPP status controls start disabled.
            rb_G31.Checked = true;
            EnableHPPStatus(false);

            // The MTM service and DFQ transmission start switched off with their IP, port and DFQ
            // controls disabled, while the MTM port keeps a default of 8510 ready for when the
            // service is enabled.
            EnableMTMService = false;
            cbb_mtm_ip.Enabled = false;
            tb_mtm_port.Enabled = false;
            cb_enable_DFQ.Enabled = false;
            EnableDFQTransmission = false;
            MTMPort = 8510;
        }

        /// <summary>
        /// Copies the five key and background colours from the form's properties to the shared
        /// keyboard data. Font colour, font size, key size and the enable flag are not copied here;
        /// LoadSettings and SaveSettings set those.
        /// </summary>
        protected void InitialKBColors()
        {
            KeyBoard.KeyBoardData.KeyBoardBackColor = KeyBoardBackColor;
            KeyBoard.KeyBoardData.KeyFrameColor = KeyFrameColor;
            KeyBoard.KeyBoardData.NormalBackColor = NormalBackColor;
            KeyBoard.KeyBoardData.HoverBackColor = HoverBackColor;
            KeyBoard.KeyBoardData.PressBackColor = PressBackColor;
        }

        /// <summary>
        /// Virtual, so a derived form can add its own defaults; the base order is parameters first,
        /// then the macro programs built from them.
        /// </summary>
        protected virtual void SetDefaultValues()
        {
            SetDefaultParameters();
            UpdateDefaultMacroPrograms();
        }

        /// <summary>
        /// Speeds and address bases a new configuration starts from. ProgramNumber is the value
        /// SaveSettings writes as MacroBase and GenerateCommonMacros sends as MACROBASE.
        /// </summary>
        protected void SetDefaultParameters()
        {
            TraverseSpeed = 3000.0;
            ProbingFeed = 100.0;
            RotarySpeed = 1000.0;
            // These set the UI address fields; LoadSettings overwrites them with the file's
            // VariablesBase and SettingsBase only when UseMacroVar is false.
            UIVariableAddress = 100;
            UISettingsBase = 600;
            ProgramNumber = 7000;

        }

        /// <summary>
        /// Rebuilds each of the seven default macro strings in turn; derived forms may override
        /// this to change or extend the set.
        /// </summary>
        protected virtual void UpdateDefaultMacroPrograms()
        {
            SetCoordinateRotationMacro();
            SetLoadProbeMacro();
            SetEnableProbeMacro();
            SetDisableProbeMacro();
            SetMoveTestMacro();
            SetStartProgramMacro();
            SetEndProgramMacro();
        }

        /// <summary>
        /// Copies every field of a loaded MachineDef into the form and returns true, or shows a
        /// message and returns false if any step throws. Axes are loaded first, then rotation
        /// centres are worked out, then the scalar settings. Any values assigned before the
        /// exception remain on the form, so a false result can leave a partly loaded form.
        /// </summary>
        public bool LoadSettings(MachineDef machineDef)
        {
            try
            {
                ControllerType = machineDef.CtrlrType;
                Unit = machineDef.Unit;
                // Holds the pivot of a C axis on the main spindle (any grouping other than US); it
                // stays all zero when no such axis exists.
                double[] rotCenter2 = new double[3];
                for (int i = 0; i < machineDef.NumAxes; i++)
                {
                    AxisDef def = machineDef.GetAxis(i);
                    if (def != null)
                    {
                        // Axis indices run from 0 to NumAxes - 1; a null slot is skipped and
                        // leaves that list entry untouched.
                        LoadAxisField(i, def, true, true);
                        // The wrist-rotation G00 flag is read only on these two controller types
                        // and only when the file has a Not_An_Axis entry, so on any other
                        // controller the form keeps its current value.
                        if (def.KinematicsType == AxisType.Not_An_Axis && (ControllerType == tagControllerType.ControllerType_FANUC_RJ3iB || ControllerType == tagControllerType.ControllerType_NACHI_USL20))
                        {
                            MazWristRotationUseG00Macro = machineDef.MazWristRotationUseG00Macro;
                        }
                        // The dominant rotary table axis supplies the main rotation centre;
                        // without a match m_rotCenter keeps whatever it held before this call.
                        if (machineDef.DominantRotaryTableAxis == def.MaptoNCGAxisID)
                        {
                            def.PivotXYZ.CopyTo(m_rotCenter, 0);
                        }
                        if (def.KinematicsType == AxisType.C_Axis_on_Spindle)
                        {
                            // A spindle C axis grouped to US is taken as the sub-spindle and keeps
                            // its own centre; every other spindle C axis feeds rotCenter2.
                            if (def.GroupedPart == eConnectType.US)
                                def.PivotXYZ.CopyTo(m_rotCenterSubSpindle, 0);
                            else
                                def.PivotXYZ.CopyTo(rotCenter2, 0);
                        }
                        if (def.MaptoNCGAxisID == MachineAxesEnum.iXAxis)
                        {
                            // The X axis carries the diameter setting used by the form.
                            m_XDiam = def.DIAx;
                        }
                    }
                }
                ShowListData();
                cb_axisName.SelectedIndex = 0; // Indicate Selected Changed, or axis 'get selected'.

                // The offset is the spindle C pivot minus the dominant table centre, per
                // coordinate. Example: table centre (100, 50, 0) and spindle pivot (120, 50, -30)
                // give (20, 0, -30). With no spindle C axis rotCenter2 is zero, so the offset is
                // the negated table centre.
                for (int i = 0; i < 3; i++)
                    m_rotCenterOffset[i] = rotCenter2[i] - m_rotCenter[i];
                IPAddr = machineDef.IpAddress;
                Port = machineDef.Port;
                CommType = machineDef.CommType;
                // An empty vendor code, version or API version in the file keeps the form's
                // current value instead of clearing it.
                if (!string.IsNullOrEmpty(machineDef.VenderCode))
                    m_vendorCode = machineDef.VenderCode;
                ConfigToolPwd = machineDef.ConfigToolPwd;
                NCGagePwd = machineDef.NCGagePwd;
                MachineName = machineDef.MachineName;
                if (!string.IsNullOrEmpty(machineDef.Version))
                {
                    m_sVersion = machineDef.Version;
                }
                if (!string.IsNullOrEmpty(machineDef.MachineAPIVersion))
                {
                    m_sMachineAPIVersion = machineDef.MachineAPIVersion;
                }
                Department = machineDef.Department;
                LocationInformation = machineDef.Location;
                Inventory = machineDef.Inventory;
                CostNumber = machineDef.CostNumber;
                SerialNumber = machineDef.SerialNumber;
                m_gSystemType = machineDef.gCodeType;
                VariableAddress = machineDef.VariablesBase;
                SettingsBase = machineDef.SettingsBase;
                // The file's MacroBase becomes the program number used as the macro base.
                ProgramNumber = machineDef.MacroBase;
                ProbePLCAddress = machineDef.ProbeBit;
                ToolNumAddress = machineDef.ToolNumAddr;
                TraverseSpeed = machineDef.TraverseSpeed;
                ProbingFeed = machineDef.ProbingSpeed;
                RotarySpeed = machineDef.RotarySpeed;
                SpindlePosition = machineDef.SpindleOrient;
                ToolOffsetType = machineDef.ToolOffsetMemoryType;
                UnClampSpindle = machineDef.UnclampSpindle;
                ClampSpindle = machineDef.ClampSpindle;
                OutputFileName = machineDef.OutputFileName;
                
                US0Entity = machineDef.US0LocationInfo;
                US1Entity = machineDef.US1LocationInfo;

                if (machineDef.HasCoordRotation)
                {
                    // Save this information only if this function is turned on.
                    m_fmtCoordinatesRotMacroG68 = machineDef.CoordRotationMacroG68;
                    m_fmtCoordinatesRotMacroG682 = machineDef.CoordRotationMacroG682;
                    m_coordRotType = machineDef.CoordRotType;
                }
                IsAutoChecked = machineDef.IsAuto;
                IsHPPChecked = machineDef.IsHPP;
                HasCoordRotation = machineDef.HasCoordRotation;
                ToolNumberGT200 = machineDef.ToolNumberGT200;
                UseMacroVar = machineDef.UseMacroVar;
                // Without macro variables the UI address fields follow the file's bases; with them
                // they keep their current values, since GenerateCommonMacros then uses the
                // NTIFSettings addresses.
                if (!UseMacroVar)
                {
                    UIVariableAddress = VariableAddress;
                    UISettingsBase = SettingsBase;
                }
                EnableProbeMacro = machineDef.EnableProbeMacro;
                DisableProbeMacro = machineDef.DisableProbeMacro;
                LoadProbeMacro = machineDef.LoadProbeMacro;
                // For the GENERAL OEM the move-test macro is always cleared on load, whatever the
                // file holds.
                MoveTestMacro = (NCGUtility.OEM != eOEMType.GENERAL) ? machineDef.MoveTestMacro : string.Empty;
                StartProgramMacro = machineDef.StartProgramMacro;
                EndProgramMacro = machineDef.EndProgramMacro;
                EnableFileDeletion = machineDef.EnableFileDeletion;
                ExpireDays = machineDef.ExpireDays;
                DeletionTime = machineDef.DeletionTime;

                EnableMTMService = machineDef.EnableMTMService;
                MTMIPAddr = machineDef.MTMIPAddr;
                MTMPort = machineDef.MTMPort;
                EnableDFQTransmission = machineDef.EnableDFQTransmission;


                //keyboardsection
                try
                {
                    KeyBoard.KeyBoardData.EnableKeyBoard = EnableKeyBoard = machineDef.EnableKeyBoard;
                    // Colours are stored in the file as ARGB integers and rebuilt here;
                    // SaveSettings writes them back with ToArgb.
                    KeyBoard.KeyBoardData.KeyBoardBackColor = KeyBoardBackColor = System.Drawing.Color.FromArgb(machineDef.KeyBoardBackColor);
                    KeyBoard.KeyBoardData.KeySize = KeySize = machineDef.KeySize;
                    KeyBoard.KeyBoardData.KeyFrameColor = KeyFrameColor = System.Drawing.Color.FromArgb(machineDef.KeyFrameColor);
                    KeyBoard.KeyBoardData.NormalBackColor = NormalBackColor = System.Drawing.Color.FromArgb(machineDef.NormalBackColor);
                    KeyBoard.KeyBoardData.HoverBackColor = HoverBackColor = System.Drawing.Color.FromArgb(machineDef.HoverBackColor);
                    KeyBoard.KeyBoardData.PressBackColor = PressBackColor = System.Drawing.Color.FromArgb(machineDef.PressBackColor);
                    KeyBoard.KeyBoardData.FontSize = FontSize = machineDef.FontSize;
                    KeyBoard.KeyBoardData.FontColor = FontColor = System.Drawing.Color.FromArgb(machineDef.FontColor);
                }
                catch (Exception ex)
                {
                    Bugout.CreateException(ex);
                    System.Console.WriteLine("Old NCGage Dat File Not Contain KeyBoard Information");
                }
                // The dominant rotary axis and pivot data are assigned after the axis loop, which
                // has already compared against the file's own dominant axis value.
                dominantRTAxis = machineDef.DominantRotaryTableAxis;
                PivotType = machineDef.PivotType;
                ProbeDirection = machineDef.ProbeDirection;
                PivotDistance = machineDef.PivotDistance;
                RefZeroOffsetX = machineDef.RefZeroOffsetX;
                RefZeroOffsetY = machineDef.RefZeroOffsetY;
                RefZeroOffsetZ = machineDef.RefZeroOffsetZ;
                SubRefZeroOffsetX = machineDef.SubRefZeroOffsetX;
                SubRefZeroOffsetY = machineDef.SubRefZeroOffsetY;
                SubRefZeroOffsetZ = machineDef.SubRefZeroOffsetZ;
                IsTwoTurrets = machineDef.IsTwoTurrets;
                HasSubSpindle = machineDef.HasSubSpindle;
                LoadProbeWithM423 = machineDef.LoadProbeWithM423;
                // LEGACY part
                LoadSettingsEx(machineDef);
            }
            catch (Exception ex)
            {
                Bugout.CreateException(ex);
                // The failure message includes the exception text; returning false tells the
                // caller the form may hold a mix of old and new values.
                string strMsg = string.Format(GlobalResource.StringRes.PARAM_MSG_LOAD_SETTINGS_FAILED, ex.Message);
                System.Windows.Forms.MessageBox.Show(strMsg, GlobalResource.StringRes.CAP_CONFIG_TOOL);
                return false;
            }
            return true;
        } //End of LoadSettings()

        /// <summary>
        /// Builds a new MachineDef from the form and writes it. It stops early without saving if
        /// the tool number address is not an integer, since CheckToolNumberAddr has already shown a
        /// message. Any exception is reported in a message box and nothing further is done.
        /// </summary>
        private void SaveSettings()
        {
            try
            {
                if (!CheckToolNumberAddr(ToolNumAddress))
                    return;

                MachineDef machineDef = new MachineDef();
                machineDef.Unit = this.Unit;
                int i = 0;
                // Axis slots are numbered by list order, so the saved index of an axis is its
                // position in _DataList.
                foreach (cboDataList dataElement in _DataList)
                {
                    machineDef.SetAxis(i, GetAxisField(dataElement, true));
                    i++;
                }
                machineDef.CtrlrVendor = m_ctrlrModel;
                machineDef.CtrlrType = ControllerType;
                machineDef.IpAddress = IPAddr;
                machineDef.Port = Port;
                machineDef.CommType = CommType;
                machineDef.VenderCode = m_vendorCode;
                machineDef.ConfigToolPwd = ConfigToolPwd;
                machineDef.NCGagePwd = NCGagePwd;
                machineDef.MachineName = MachineName;
                // The saved version is always the fixed string here, not the version read by
                // LoadSettings.
                machineDef.Version = "V4.0";
                machineDef.MachineAPIVersion = m_sMachineAPIVersion;
                machineDef.Department = Department;
                machineDef.Location = LocationInformation;
                machineDef.Inventory = Inventory;
                machineDef.CostNumber = CostNumber;
                machineDef.SerialNumber = SerialNumber;
                machineDef.gCodeType = m_gSystemType;
                machineDef.VariablesBase = this.VariableAddress;
                machineDef.SettingsBase = this.SettingsBase;
                machineDef.MacroBase = this.ProgramNumber;
                machineDef.ProbeBit = this.ProbePLCAddress;
                machineDef.ToolNumAddr = this.ToolNumAddress;
                machineDef.TraverseSpeed = this.TraverseSpeed;
                machineDef.ProbingSpeed = this.ProbingFeed;
                machineDef.RotarySpeed = this.RotarySpeed;
                machineDef.SpindleOrient = this.SpindlePosition;
                machineDef.ToolOffsetMemoryType = this.ToolOffsetType;
                machineDef.UnclampSpindle = this.UnClampSpindle;
                machineDef.ClampSpindle = this.ClampSpindle;
                machineDef.OutputFileName = this.OutputFileName;

                machineDef.US0LocationInfo = this.US0Entity;
                machineDef.US1LocationInfo = this.US1Entity;

                machineDef.HasCoordRotation = this.HasCoordRotation;
                machineDef.IsAuto = this.IsAutoChecked;
                machineDef.IsHPP = this.IsHPPChecked;
                // The rotation macros and the chosen rotation type are written only when the
                // feature is on, as LoadSettings reads them.
                if (machineDef.HasCoordRotation)
                {
                    machineDef.CoordRotationMacroG68 = m_fmtCoordinatesRotMacroG68;
                    machineDef.CoordRotationMacroG682 = m_fmtCoordinatesRotMacroG682;
                    machineDef.CoordRotType = m_coordRotType;
                }

                machineDef.ToolNumberGT200 = ToolNumberGT200;
                machineDef.UseMacroVar = UseMacroVar;
                machineDef.EnableProbeMacro = EnableProbeMacro;
                machineDef.DisableProbeMacro = DisableProbeMacro;
                machineDef.LoadProbeMacro = LoadProbeMacro;
                machineDef.MoveTestMacro = MoveTestMacro;
                machineDef.StartProgramMacro = StartProgramMacro;
                machineDef.EndProgramMacro = EndProgramMacro;

                // Each keyboard setting is written to the file and pushed to the live keyboard
                // data in the same step, so the running keyboard matches what was saved.
                machineDef.EnableKeyBoard = EnableKeyBoard;
                KeyBoard.KeyBoardData.EnableKeyBoard = EnableKeyBoard;
                machineDef.KeyBoardBackColor = KeyBoardBackColor.ToArgb();
                KeyBoard.KeyBoardData.KeyBoardBackColor = KeyBoardBackColor;
                machineDef.KeySize = KeySize;
                KeyBoard.KeyBoardData.KeySize = KeySize;
                machineDef.KeyFrameColor = KeyFrameColor.ToArgb();
                KeyBoard.KeyBoardData.KeyFrameColor = KeyFrameColor;
                machineDef.NormalBackColor = NormalBackColor.ToArgb();
                KeyBoard.KeyBoardData.NormalBackColor = NormalBackColor;
                machineDef.HoverBackColor = HoverBackColor.ToArgb();
                KeyBoard.KeyBoardData.HoverBackColor = HoverBackColor;
                machineDef.PressBackColor = PressBackColor.ToArgb();
                KeyBoard.KeyBoardData.PressBackColor = PressBackColor;
                machineDef.FontSize = FontSize;
                KeyBoard.KeyBoardData.FontSize = FontSize;
                machineDef.FontColor = FontColor.ToArgb();
                KeyBoard.KeyBoardData.FontColor = FontColor;

                machineDef.EnableFileDeletion = EnableFileDeletion;
                machineDef.ExpireDays = ExpireDays;
                machineDef.DeletionTime = DeletionTime;
                machineDef.EnableMTMService = EnableMTMService;
                machineDef.MTMIPAddr = MTMIPAddr;
                machineDef.MTMPort = MTMPort;
                machineDef.EnableDFQTransmission = EnableDFQTransmission;

                machineDef.ProbeDirection = ProbeDirection;
                machineDef.PivotType = PivotType;
                machineDef.PivotDistance = PivotDistance;
                machineDef.DominantRotaryTableAxis = dominantRTAxis;
                machineDef.RefZeroOffsetX = RefZeroOffsetX;
                machineDef.RefZeroOffsetY = RefZeroOffsetY;
                machineDef.RefZeroOffsetZ = RefZeroOffsetZ;
                machineDef.SubRefZeroOffsetX = SubRefZeroOffsetX;
                machineDef.SubRefZeroOffsetY = SubRefZeroOffsetY;
                machineDef.SubRefZeroOffsetZ = SubRefZeroOffsetZ;
                machineDef.IsTwoTurrets = IsTwoTurrets;
                // The sub-spindle flag is derived from the axis list, not taken from the
                // HasSubSpindle property, so it is true whenever any axis is connected to US.
                machineDef.HasSubSpindle = isSubSpindleAxe();
                machineDef.LoadProbeWithM423 = LoadProbeWithM423;
                machineDef.MazWristRotationUseG00Macro = MazWristRotationUseG00Macro;

                // Runs after all axes are set and before the legacy extras, so it can change pivot
                // Z values in place before the file is written.
                SaveRotCenters(machineDef);
                // LEGACY part
                SaveSettingsEx(machineDef);

                // The write runs inside an InvariantCultureContext scope, which is disposed even
                // if SaveMachineDef throws.
                using (new InvariantCultureContext())
                {
                    machineDef.SaveMachineDef();
                }


                // After a save the active language is reset to match the current UI culture.
                Language nextLanguage = Language.GetLanguageByCode(System.Globalization.CultureInfo.CurrentUICulture.Name);
                NCGUtility.SetActiveLanguage(nextLanguage);


                // On success the status bar shows where the data file was written; failures go to
                // a message box instead.
                string strMsg = string.Format(GlobalResource.StringRes.PARAM_MSG_NCG_DATA_FILE_LOCATION, machineDef.SavePath);
                CrossThreadUtil.statusStripControl(ss_statusBar, tslbl_status, strMsg);
            }
            catch (Exception ex)
            {
                Bugout.CreateException(ex);
                string strMsg = string.Format(GlobalResource.StringRes.PARAM_MSG_SAVE_FILE_FAILED, ex.Message);
                System.Windows.Forms.MessageBox.Show(strMsg, GlobalResource.StringRes.CAP_CONFIG_TOOL);
            }
        }
        //End of SaveSettings()

        /// <summary>
        /// The NC collect page, for the forms that keep it: the settings' PCD monitor block, where the
        /// engine's monitor and the controller's status call read its variables and folders.
        /// </summary>
        protected void LoadPCDCollectSettings(MachineDef mdef)
        {
            // A file without a PCD monitor block leaves all seven collect properties at their
            // current values.
            PCDMonitorSettings pcd = mdef.PCDMonitorSettings;
            if (pcd != null)
            {
                IsPCDCollectEnalbed = pcd.EnablePCDMonitor;
                CollectSourceFileName = pcd.SourceFileName;
                CollectSourceFileDirectory = pcd.SourceDataDirectory;
                PCDJournalFileDirectory = pcd.JournalSubDirectory;
                PCDRequestFileDirectory = pcd.RequestSubDirectory;
                MeasureVariable = pcd.MeasurementStatusVariable;
                CollectVariable = pcd.CollectStatusVariable;
            }
        }

        /// <summary>
        /// Creates the PCD monitor block when the definition has none, so the seven collect values
        /// always have a place to go.
        /// </summary>
        protected void SavePCDCollectSettings(MachineDef mdef)
        {
            if (mdef.PCDMonitorSettings == null)
                mdef.PCDMonitorSettings = new PCDMonitorSettings();
            PCDMonitorSettings pcd = mdef.PCDMonitorSettings;
            pcd.EnablePCDMonitor = IsPCDCollectEnalbed;
            pcd.SourceFileName = CollectSourceFileName;
            pcd.SourceDataDirectory = CollectSourceFileDirectory;
            pcd.JournalSubDirectory = PCDJournalFileDirectory;
            pcd.RequestSubDirectory = PCDRequestFileDirectory;
            pcd.MeasurementStatusVariable = MeasureVariable;
            pcd.CollectStatusVariable = CollectVariable;
        }

        /// <summary>
        /// The base form always passes false for enable, so it always hides and unchecks the
        /// two-turret option whatever bDisplay is; derived forms override this to show it.
        /// </summary>
        protected virtual void DisplaySpindleOptions(bool bDisplay)
        {
            DisplaySpindleOptions(false, bDisplay);
        }
        /// <summary>
        /// The options are visible only when both flags are true. Example: (true, true) shows them;
        /// (false, true) and (true, false) hide them and clear the two-turret check, so a hidden
        /// option never stays selected.
        /// </summary>
        protected void DisplaySpindleOptions(bool bEnable, bool bDisplay)
        {
            if (!bEnable)
            {
                bDisplay = false;
            }
            checkBox_twoTurret.Visible = bDisplay;
            flowLayoutPanel_M323423.Visible = bDisplay;
            if (!bDisplay)
            {
                checkBox_twoTurret.Checked = false;
            }
        }
        /// <summary>
        /// Accepts the address only when NCConvert.StringToInt reports success; on failure it shows
        /// the offending text and returns false. The parsed number itself is not used.
        /// </summary>
        protected virtual bool CheckToolNumberAddr(string toolNumberAddr)
        {
            bool rslt = true;
            int temp = NCConvert.StringToInt(toolNumberAddr, out rslt);
            if (!rslt)
            {
                string strMsg = string.Format(GlobalResource.StringRes.PARAM_MSG_TOOL_NUMBER_ADDR_WRONG, toolNumberAddr);
                System.Windows.Forms.MessageBox.Show(strMsg, GlobalResource.StringRes.CAP_CONFIG_TOOL);
            }
            return rslt;
        }

        /// <summary>
        /// Writes the current rotation centres into the pivot fields of enabled spindle C axes in
        /// the list, then redraws the list if any entry changed. It does nothing until m_isReadOK
        /// is true, so the list is not overwritten before a read has finished.
        /// </summary>
        private void UpdateRotCenters()
        {
            if (m_isReadOK == false)
            {
                return;
            }
            // The rotation settings are built from the main centre and the centre offset computed
            // in LoadSettings.
            RotationSettings rotationSettings = new RotationSettings(true, m_rotCenter, m_rotCenterOffset);
            Bugout.WriteFile(DebugLevels.Flow, string.Format("UpdateRotCenters rotCenter returning {0}, {1}, {2}", m_rotCenter[0], m_rotCenter[1], m_rotCenter[2]), false);
            bool hasAxisUpdated = false;
            foreach (cboDataList dataElement in _DataList)
            {
                if (dataElement.IsEnabled && dataElement.EAxisType == AxisType.C_Axis_on_Spindle)
                {
                    if (dataElement.RotaryTableType == eTableType.SCrossSlide)
                    {
                        // A front cross-slide gets the main centre; any other table position gets
                        // RotationCenter2 from the rotation settings.
                        double[] asCrossSlide = (dataElement.TablePosition == eTablePosition.Front) ? rotationSettings.rotCenter : rotationSettings.RotationCenter2;
                        // Pivots are stored as text using the default ToString of the double, so
                        // the format follows the current culture.
                        dataElement.PivotX = asCrossSlide[0].ToString();
                        dataElement.PivotY = asCrossSlide[1].ToString();
                        dataElement.PivotZ = asCrossSlide[2].ToString();
                        hasAxisUpdated = true;
                    }
                    else if (dataElement.RotaryTableType == eTableType.MainSpindle)
                    {
                        // On the main spindle, an axis connected to US gets the sub-spindle centre
                        // and any other connection gets the main centre.
                        if (dataElement.MCConnectType == eConnectType.US)
                        {
                            dataElement.PivotX = m_rotCenterSubSpindle[0].ToString();
                            dataElement.PivotY = m_rotCenterSubSpindle[1].ToString();
                            dataElement.PivotZ = m_rotCenterSubSpindle[2].ToString();  
                        }
                        else
                        {
                            dataElement.PivotX = rotationSettings.rotCenter[0].ToString();
                            dataElement.PivotY = rotationSettings.rotCenter[1].ToString();
                            dataElement.PivotZ = rotationSettings.rotCenter[2].ToString();
                        }
                        hasAxisUpdated = true;
                    }
                }
            }
            if (hasAxisUpdated)
                ShowListData();
        }
        /// <summary>
        /// For an enabled front cross-slide spindle C axis on a FANUC31iMB controller, subtracts
        /// the reference tool length from the saved pivot Z when that option is on. Example: pivot
        /// Z 250.0 and reference length 100.0 save as 150.0. The length is kept in Dummy1 and the
        /// option is switched off, and the matching list entry is updated to show the new Z.
        /// </summary>
        private void SaveRotCenters(MachineDef machineDef)
        {
            RotationSettings rotationSettings = new RotationSettings(true, m_rotCenter, m_rotCenterOffset);
            AxisDef[] axes = machineDef.Axes;
            AxisDef[] array = axes;
            foreach (AxisDef axisDef in array)
            {
                if (axisDef.AxisEnabled)
                {
                    if (axisDef.KinematicsType == AxisType.C_Axis_on_Spindle)
                    {
                        if (axisDef.RotaryTableType == eTableType.SCrossSlide && axisDef.TablePosition == eTablePosition.Front && ControllerType == tagControllerType.ControllerType_FANUC31iMB)
                        {
                            // The length is stored in Dummy1 even when the option is off and no
                            // subtraction took place.
                            if (IsReferenceToolLengthEnabled())
                                axisDef.PivotXYZ[2] -= ReferenceToolLength;
                            axisDef.Dummy1 = Convert.ToString(ReferenceToolLength);
                            EnableReferenceToolLength(false);
                            foreach (cboDataList dataElement in _DataList)
                            {
                                // The list entry is matched by display name; only the first match
                                // is updated.
                                if (dataElement.Name == axisDef.DisplayedName)
                                {
                                    dataElement.PivotZ = axisDef.PivotXYZ[2].ToString();
                                    dataElement.PivotZ = cboDataList.FormatValueInch(Unit, axisDef.PivotXYZ[2]).ToString();
                                    dataElement.dummy = axisDef.Dummy1;
                                    break;
                                }
                            }
                            ShowListData();
                        }
                    }
                }
            }
            // The same array is assigned back, so the in-place changes to PivotXYZ are kept on the
            // definition.
            machineDef.Axes = axes;
        }
        protected virtual string GetCncFilePath()
        {
            return m_CncFilePath;
        }
        /// <summary>
        /// The base form adds no subfolder below the controller folder; derived forms can return
        /// one to redirect the Tcl library and rule script.
        /// </summary>
        protected virtual string GetSubTclFilePath()
        {
            return "";
        }
        /// <summary>
        /// Returns true as soon as any list entry, enabled or not, is connected to US; an empty
        /// list gives false.
        /// </summary>
        protected bool isSubSpindleAxe()
        {
            bool result = false;
            foreach (cboDataList dataElement in _DataList)
            {
                if (dataElement.MCConnectType == eConnectType.US)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }
        protected virtual string GetOutputFileName()
        {
            return OutputFileName;
        }
        /// <summary>
        /// Empty hook called once for every axis during clamp macro generation, so derived forms
        /// can set extra Tcl variables per axis.
        /// </summary>
        protected virtual void GenerateMacroForAxis(AxisDef axis)
        {
        }
        /// <summary>
        /// Generates the macro file by running the controller's Tcl rule script. The interpreter's
        /// library path is set before InitInterpreter, and every variable is set before the script
        /// runs, since the script reads them. On success the upload becomes ready; on an init
        /// failure the interpreter's result text is shown.
        /// </summary>
        private void GenerateMacros()
        {
            try
            {
                string filePath = Assembly.GetEntryAssembly().Location;
                string currentPath = Path.GetDirectoryName(filePath);
                // The path is the entry assembly's folder, then NCControllers, the controller name
                // and the derived subpath. With the base empty subpath it ends in a backslash,
                // which lets the rule file name be appended directly below.
                string subTclPath = currentPath + "\\NCControllers\\" + m_ctrlrName + "\\" + GetSubTclFilePath();
                // The rule script is named after the controller: a controller named X uses
                // XMacro.tcl.
                string sRuleFile = m_ctrlrName + "Macro.tcl";
                interp.tclSetVar("tcl_library", subTclPath);
                int rslt = interp.InitInterpreter();
                if (rslt == 0)
                {
                    // The output path joins the CNC folder and the file name with no separator, so
                    // GetCncFilePath must supply any trailing separator.
                    string targetFile = GetCncFilePath() + GetOutputFileName();
                    interp.tclSetVar("FILENAME", targetFile);
                    // Common values go first, then the per-axis clamp strings, then the offset
                    // variables, then derived extras through GenerateMacrosEx.
                    GenerateCommonMacros();
                    GenerateClampingMacrosForRotaryAxes();
                    GenerateMacrosForAxisOffset();
                    GenerateMacrosEx(interp);

                    string script = string.Format("{0}{1}", subTclPath, sRuleFile);
                    int rs = interp.tclEvalFile(script);
                    string msg;
                    if (rs != 0)
                    {
                        msg = GlobalResource.StringRes.MSG_GEN_MACRO_FILE_FAILED;
                    }
                    bool bCreateOK = false;
                    // Extra macros are judged as failed only when CreateAdditionalMacros returns
                    // true with bCreateOK false; a false return counts as nothing to create.
                    bool bCreateRs = CreateAdditionalMacros(ref bCreateOK);
                    if ((bCreateRs && !bCreateOK) || rs != 0)
                        msg = GlobalResource.StringRes.MSG_GEN_MACRO_FILE_FAILED;
                    else
                    {
                        msg = string.Format(GlobalResource.StringRes.PARAM_MSG_MACRO_FILE_LOCATION, targetFile);
                        m_bUploadReady = true;
                        // Setup_Call controllers get the upload-ready flag but keep the upload
                        // button as it was.
                        if (m_ctrlrModel != eControlModel.Setup_Call)
                        {
                            btn_UploadProgram.Enabled = true;
                        }
                    }
                    CrossThreadUtil.statusStripControl(ss_statusBar, tslbl_status, msg);
                }
                else
                {
                    string strMsg = interp.tclGetStringResult();
                    System.Windows.Forms.MessageBox.Show(strMsg, GlobalResource.StringRes.CAP_CONFIG_TOOL);
                }
            }
            catch (Exception ex)
            {
                Bugout.CreateException(ex);
                string strMsg = string.Format(GlobalResource.StringRes.PARAM_MSG_GEN_MACRO_FAILED, ex.Message);
                System.Windows.Forms.MessageBox.Show(strMsg, GlobalResource.StringRes.CAP_CONFIG_TOOL);
            }
        }
        /// <summary>
        /// Copies the general settings into Tcl variables for the rule script. Numbers use their
        /// default ToString, so their format follows the current culture. The address bases come
        /// from NTIFSettings when macro variables are used and from the form otherwise.
        /// </summary>
        private void GenerateCommonMacros()
        {
            // The timestamp is year, month, day, hour, minute and second joined by asterisks;
            // DateTime.Now is read separately for each part.
            interp.tclSetVar("Time", string.Format("{0}*{1}*{2}*{3}*{4}*{5}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second));
            double probingFeed = ProbingFeed;
            double traverseSpeed = TraverseSpeed;
            int tempValue = 0;
            // SELINCH is 1 for imperial units and 0 for any other unit.
            if (Unit == MeasurementUnits.Imperial)
            {
                tempValue = 1;
            }
            interp.tclSetVar("SELINCH", tempValue.ToString());
            interp.tclSetVar("PROBINGSPEED", probingFeed.ToString());
            // The finding speed and the measuring rotary speed reuse the probing feed; only
            // ROTARYSPEED takes the rotary speed setting.
            interp.tclSetVar("FINDINGSPEED", probingFeed.ToString());
            interp.tclSetVar("TRAVERSESPEED", traverseSpeed.ToString());
            interp.tclSetVar("ROTARYSPEED", this.RotarySpeed.ToString());
            interp.tclSetVar("MEASROTARYSPEED", probingFeed.ToString());
            interp.tclSetVar("UNCLAMPSPINDLE", this.UnClampSpindle);
            interp.tclSetVar("SPINDLEORIENT", this.SpindlePosition);
            interp.tclSetVar("CLAMPSPINDLE", this.ClampSpindle);
            interp.tclSetVar("MACROBASE", this.ProgramNumber.ToString());
            interp.tclSetVar("CTRLNAME", this.ControllerType.ToString());
            interp.tclSetVar("MACHINENAME", MachineName);
            interp.tclSetVar("MACHINEID", "1");
            interp.tclSetVar("RES_STR_GEN_ON", "Generated*on*");
            interp.tclSetVar("SETTINGSBASE", UseMacroVar ? NTIFSettings.MKCmnAddress.ToString() : SettingsBase.ToString());
            interp.tclSetVar("VARIABLEBASE", UseMacroVar ? NTIFSettings.MKLclAddress.ToString() : VariableAddress.ToString());
            interp.tclSetVar("HASCoordRotation", NCConvert.BoolToString(HasCoordRotation));
            // HASG68 and CoordRotationMacro are set only with rotation on; HASG68 is true only for
            // the G68 rotation type.
            if (HasCoordRotation)
            {
                bool HASG68 = m_coordRotType == CoordinateRotType.G68_Type;
                interp.tclSetVar("HASG68", NCConvert.BoolToString(HASG68));
                interp.tclSetVar("CoordRotationMacro", CoordRotationMacro);
            }
            interp.tclSetVar("EnableProbeMacro", EnableProbeMacro);
            interp.tclSetVar("DisableProbeMacro", DisableProbeMacro);
            interp.tclSetVar("LoadProbeMacro", LoadProbeMacro);
            interp.tclSetVar("MoveTestMacro", MoveTestMacro);
            interp.tclSetVar("StartProgramMacro", StartProgramMacro);
            interp.tclSetVar("EndProgramMacro", EndProgramMacro);
            interp.tclSetVar("ToolOffsetType", ToolOffsetType.ToString());
            interp.tclSetVar("ToolNumberGT200", NCConvert.BoolToString(ToolNumberGT200));
            interp.tclSetVar("DecimalPlaces", m_decimalPlaces.ToString());
        }
        /// <summary>
        /// Sets the lock and unlock macro strings for the A, B, C and sub-spindle C axes. All eight
        /// variables and the three degree indices are reset first, so axes missing from the list
        /// give empty strings and zero instead of stale values from an earlier run.
        /// </summary>
        protected virtual void GenerateClampingMacrosForRotaryAxes()
        {
            string[] rotaryVariables = new string[8] { "UNLOCKA", "LOCKA", "UNLOCKB", "LOCKB", "UNLOCKC", "LOCKC", "UNLOCKSC", "LOCKSC" };
            for (int i = 0; i < rotaryVariables.Length; i++)
            {
                interp.tclSetVar(rotaryVariables[i], string.Empty);
            }
            interp.tclSetVar("MCADegreeIndex", 0);
            interp.tclSetVar("MCBDegreeIndex", 0);
            interp.tclSetVar("MCCDegreeIndex", 0);
            foreach (cboDataList dataElement in _DataList)
            {
                // Axes come from the list through GetAxisField, so unsaved edits in the form are
                // used; a null result skips the entry.
                AxisDef axisDef = GetAxisField(dataElement, true);
                if (axisDef != null)
                {
                    string keyUnlock = string.Empty;
                    string keyLock = string.Empty;
                    switch (axisDef.MaptoNCGAxisID)
                    {
                        case MachineAxesEnum.iAAxis:
                            keyUnlock = "UNLOCKA";
                            keyLock = "LOCKA";
                            break;
                        case MachineAxesEnum.iBAxis:
                            keyUnlock = "UNLOCKB";
                            keyLock = "LOCKB";
                            break;
                        case MachineAxesEnum.iCAxis:
                            // A C axis grouped to US writes the sub-spindle C variables; any other
                            // C axis writes the main C variables.
                            if (axisDef.GroupedPart == eConnectType.US)
                            {
                                keyUnlock = "UNLOCKSC";
                                keyLock = "LOCKSC";
                            }
                            else
                            {
                                keyUnlock = "UNLOCKC";
                                keyLock = "LOCKC";
                            }
                            break;
                    }
                    // Only enabled axes that are not linear get their lock and unlock strings; the
                    // per-axis hook below runs for every non-null axis.
                    if (axisDef.AxisEnabled && axisDef.KinematicsType != AxisType.Linear)
                    {
                        interp.tclSetVar(keyUnlock, axisDef.MacroUnlock);
                        interp.tclSetVar(keyLock, axisDef.MacroLock);
                    }
                    GenerateMacroForAxis(axisDef);
                }
            }
        }
        /// <summary>
        /// Sets the variable numbers the rule script uses for each axis. Every base number (tool,
        /// hit, position, machine, BEP position) is added to the axis offset; only
        /// Machine-connected offsets are used. Example: with m_hitbase 500 and an X offset of 1,
        /// HITX is 501.
        /// </summary>
        protected virtual void GenerateMacrosForAxisOffset()
        {
            int Xoff = GetOffset(MachineAxesEnum.iXAxis, eConnectType.Machine);
            int Yoff = GetOffset(MachineAxesEnum.iYAxis, eConnectType.Machine);
            int Zoff = GetOffset(MachineAxesEnum.iZAxis, eConnectType.Machine);
            int Aoff = GetOffset(MachineAxesEnum.iAAxis, eConnectType.Machine);
            int Boff = GetOffset(MachineAxesEnum.iBAxis, eConnectType.Machine);
            int Coff = GetOffset(MachineAxesEnum.iCAxis, eConnectType.Machine);
            int currValue = 0;
            // Only Z gets a tool variable; X, Y and Z get no raw offset variable, unlike A, B and
            // C.
            currValue = m_toolbase + Zoff;
            interp.tclSetVar("TOOLZ", currValue.ToString());
            currValue = m_hitbase + Xoff;
            interp.tclSetVar("HITX", currValue.ToString());
            currValue = m_posbase + Xoff;
            interp.tclSetVar("POSX", currValue.ToString());
            currValue = m_machbase + Xoff;
            interp.tclSetVar("MACX", currValue.ToString());
            currValue = m_bepposbase + Xoff;
            interp.tclSetVar("BEPOSX", currValue.ToString());
            currValue = m_hitbase + Yoff;
            interp.tclSetVar("HITY", currValue.ToString());
            currValue = m_posbase + Yoff;
            interp.tclSetVar("POSY", currValue.ToString());
            currValue = m_machbase + Yoff;
            interp.tclSetVar("MACY", currValue.ToString());
            currValue = m_bepposbase + Yoff;
            interp.tclSetVar("BEPOSY", currValue.ToString());
            currValue = m_hitbase + Zoff;
            interp.tclSetVar("HITZ", currValue.ToString());
            currValue = m_posbase + Zoff;
            interp.tclSetVar("POSZ", currValue.ToString());
            currValue = m_machbase + Zoff;
            interp.tclSetVar("MACZ", currValue.ToString());
            currValue = m_bepposbase + Zoff;
            interp.tclSetVar("BEPOSZ", currValue.ToString());
            // The rotary axes also pass their raw offsets, as OFFA, OFFB and OFFC, for the script
            // to use directly.
            interp.tclSetVar("OFFA", Aoff.ToString());
            interp.tclSetVar("OFFB", Boff.ToString());
            interp.tclSetVar("OFFC", Coff.ToString());
            currValue = m_hitbase + Aoff;
            interp.tclSetVar("HITA", currValue.ToString());
            currValue = m_posbase + Aoff;
            interp.tclSetVar("POSA", currValue.ToString());
            currValue = m_machbase + Aoff;
            interp.tclSetVar("MACA", currValue.ToString());
            currValue = m_bepposbase + Aoff;
            interp.tclSetVar("BEPOSA", currValue.ToString());
            currValue = m_hitbase + Boff;
            interp.tclSetVar("HITB", currValue.ToString());
            currValue = m_posbase + Boff;
            interp.tclSetVar("POSB", currValue.ToString());
            currValue = m_machbase + Boff;
            interp.tclSetVar("MACB", currValue.ToString());
            currValue = m_bepposbase + Boff;
            interp.tclSetVar("BEPOSB", currValue.ToString());
            currValue = m_hitbase + Coff;
            interp.tclSetVar("HITC", currValue.ToString());
            currValue = m_posbase + Coff;
            interp.tclSetVar("POSC", currValue.ToString());
            currValue = m_machbase + Coff;
            interp.tclSetVar("MACC", currValue.ToString());
            currValue = m_bepposbase + Coff;
            interp.tclSetVar("BEPOSC", currValue.ToString());
        }
    }
}
