/*
 * Configures the Lorvelio family of controllers for the machine configuration dialog. It maps
 * combo-box names to controller type values and fills in the NC macro text and Tcl variables that
 * the base tool writes out. Choosing a controller type drives the main path: the connection fields
 * are enabled or disabled, and then ChangeDefaultMacros rebuilds the enable, disable,
 * start-program, safe-wrist and load-probe macros in a fixed order, because the load-probe text
 * embeds the safe-wrist text. Several branches pick a macro by testing the text of
 * ControllerType.ToString(), so they depend on enum member names and not on enum values. Macro
 * files come from Tcl scripts in a controller-specific folder, and default axis lists come from
 * XML resources embedded in the assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;

using Kinematics;
using CtrlrInterface;
using Utilities;
using Utility.NC.Metrology;

using NCGAGE_ConfigTool.BaseControl;
using Constant = HelperLib.Constant.ConstantDef;
using Garrolor.Software.NCGage.HelperLib;

namespace NCGAGE_ConfigTool.LorvelioControl
{
    /// <summary>
    /// Supplies Lorvelio-specific values to BaseConfigTool by overriding its hooks; the form
    /// controls it touches, such as cbb_ControllerType, tb_encryptionKey and ipAddrCtrl, are
    /// declared in the base class.
    /// </summary>
    [DesignerCategory("")]  // prevent Visual Studio Designer Error
    public class LorvelioConfigTool : BaseConfigTool
    {
        /// <summary>
        /// m_ctrlrName is more than a label: CreateMacros uses it as the folder name under
        /// NCControllers, so changing "lorvelio" changes where the Tcl scripts are looked for.
        /// </summary>
        public LorvelioConfigTool()
        {
            m_ctrlrName = "lorvelio";
            m_ctrlrModel = eControlModel.DIONYSUS;
            this.Text = string.Format(GlobalResource.StringRes.UI_CONFIG_TOOL_LORVELIO, NCGUtility.OEMBehavior.ProductName());
            
            // Hides the connection-type radios, the tool-number-over-200 option, the G68 radios,
            // the tool-number address and the probe group, and shows the encryption key instead.
            rb_ethernet.Visible = rb_other.Visible = false;
            chk_toolnumberGT200.Visible = false;
            radio_G68.Visible = radio_G682.Visible = false;

            lbl_encrypt.Visible = tb_encryptionKey.Visible = true;
            lbl_toolNumAddr.Visible = tb_ToolNumAddr.Visible = false;

            gb_probe.Visible = false;

            Bugout.WriteFile(DebugLevels.Check, "Lorvelio : configure tool started");
        }
        /// <summary>
        /// Each item text must match a case label in StringNameToControllerType exactly, including
        /// case and spacing, or the selection maps to DEFAULT.
        /// </summary>
        protected override void LoadControllerType()
        {
            cbb_ControllerType.Items.Add("OSP P200M ThinC");
            cbb_ControllerType.Items.Add("MULTUS");
            cbb_ControllerType.Items.Add("VTM");
            cbb_ControllerType.Items.Add("Machining Center");
            cbb_ControllerType.Items.Add("Test");
        }
        /// <summary>
        /// Both "Test" and any unmatched name give DEFAULT. For example "VTM" gives Lorvelio_VTM,
        /// while "vtm" or an empty string gives DEFAULT.
        /// </summary>
        protected override tagControllerType StringNameToControllerType(string name)
        {
            tagControllerType type = tagControllerType.DEFAULT;
            switch (name)
            {
                case "Test":
                    type = tagControllerType.DEFAULT;
                    break;
                case "OSP P200M ThinC":
                    type = tagControllerType.LorvelioOSP_thinC;
                    break;
                case "MULTUS":
                    type = tagControllerType.Lorvelio_MULTUS;
                    break;
                case "VTM":
                    type = tagControllerType.Lorvelio_VTM;
                    break;
                case "Machining Center":
                    type = tagControllerType.Lorvelio_MachineCenter;
                    break;
                default:
                    break;
            }
            return type;
        }

        /// <summary>
        /// This is the inverse of StringNameToControllerType. Any type without a case here, such as
        /// Lorvelio_Other or Lorvelio_MULTUS_ATM, is shown as "Test", so saving and reloading
        /// through the combo box turns it into DEFAULT.
        /// </summary>
        protected override string ControllerTypeToStringName(tagControllerType type)
        {
            string name = "Test";
            switch (type)
            {
                case tagControllerType.DEFAULT:
                    name = "Test";
                    break;
                case tagControllerType.LorvelioOSP_thinC:
                    name = "OSP P200M ThinC";
                    break;
                case tagControllerType.Lorvelio_MULTUS:
                    name = "MULTUS";
                    break;
                case tagControllerType.Lorvelio_VTM:
                    name = "VTM";
                    break;
                case tagControllerType.Lorvelio_MachineCenter:
                    name = "Machining Center";
                    break;
                default:
                    break;
            }
            return name;
        }

        /// <summary>
        /// CreateTDMacro appends this code to the end of the TD line, so LoadProbeWithM423 decides
        /// which M code follows the tool designation for Multus and VTM types.
        /// </summary>
        public string GetCustomControllerMacro()
        {
            string macro = string.Empty;

            if (LoadProbeWithM423)
                macro = "M423";
            else
                macro = "M323";

            return macro;
        }

        /// <summary>
        /// Only the Screwy pivot type is offered for these controllers.
        /// </summary>
        protected override void GetPivotTypeList(out List<ePivotType> list)
        {
            list = new List<ePivotType>();
            list.Add(ePivotType.Screwy);
        }

        /// <summary>
        /// The key is kept only in the text box. LoadSettingsEx fills it from the key manager, and
        /// SaveSettingsEx writes it back.
        /// </summary>
        public string EncryptionKey
        {
            get { return tb_encryptionKey.Text; }
            set { tb_encryptionKey.Text = value; }
        }

        /// <summary>
        /// Upload stays disabled to match UploadProgramEx, which sends nothing. Reading the machine
        /// is allowed only for the types that IsLorvelioOSP accepts.
        /// </summary>
        protected override void CustomizedControls()
        {
            btn_UploadProgram.Enabled = false;
            btn_ReadMachine.Enabled = IsLorvelioOSP();

            ShowUSBTab(true);
        }

        /// <summary>
        /// Only Multus, VTM and Machining Center count here. ThinC, Test, Lorvelio_Other and the
        /// other Multus variants return false.
        /// </summary>
        private bool IsLorvelioOSP()
        {
            return (ControllerType == tagControllerType.Lorvelio_MULTUS ||
                       ControllerType == tagControllerType.Lorvelio_VTM ||
                       ControllerType == tagControllerType.Lorvelio_MachineCenter);
        }

        protected override void cbb_ControllerType_SelectionChanged()
        {
            // Only ThinC, Lorvelio_Other and Test change the connection fields. Other types keep
            // whatever enabled state they had before.
            if (ControllerType == tagControllerType.LorvelioOSP_thinC)
            {
                ipAddrCtrl.Enabled = false;
                tb_Port.Enabled = false;
                tb_encryptionKey.Enabled = false;
            }
            else if (ControllerType == tagControllerType.Lorvelio_Other)
            {
                ipAddrCtrl.Enabled = true;
                tb_Port.Enabled = true;
                tb_encryptionKey.Enabled = true;
            }
            else if (ControllerType == tagControllerType.DEFAULT)
            {
                ipAddrCtrl.Enabled = true;
                tb_Port.Enabled = true;
                tb_encryptionKey.Enabled = false;
            }
            UpdateKeyBoardTab();

            // For OSP types the coordinate-rotation check box and the spindle position field are
            // disabled and unchecked; for every other type they are enabled and checked. This
            // overwrites the user's earlier choice on each selection change.
            bool isOSP = IsLorvelioOSP();
            chk_HasCoordRotation.Enabled = !isOSP;
            tb_SpindlePos.Enabled = !isOSP;
            chk_HasCoordRotation.Checked = !isOSP;
            CheckAndSetButtonSatus(btn_ReadMachine, isOSP);

            // The macros are rebuilt on each type change so that they follow the new type.
            // UpdateRotarySpeed then resets the speed for the new type.
            ChangeDefaultMacros();

            UpdateRotarySpeed();
        }

        /// <summary>
        /// Both branches give the same values: 40 for inch units and 1000 otherwise. Any speed
        /// typed in earlier is overwritten each time this runs.
        /// </summary>
        protected override void UpdateRotarySpeed()
        {
            UpdateUITextDisplay();
            if (ControllerType == tagControllerType.Lorvelio_MachineCenter)
            {
                if (Unit == MeasurementUnits.Inch)
                    RotarySpeed = 40;
                else
                    RotarySpeed = 1000;
            }
            else
            {
                if (Unit == MeasurementUnits.Inch)
                {
                    RotarySpeed = 40;
                }
                else
                {
                    RotarySpeed = 1000;
                }
            }

        }

        protected override string GetToolChangeString()
        {
            return "T#20\nG91 G28 X0. Y0. Z0.\nM06\n";
        }
        /// <summary>
        /// The enable and disable strings are used only in the "lorvelio"-prefix branch of
        /// ChangeDefaultMacros, where each is appended after the ENABLE_PROBE or DISABLE_PROBE
        /// header.
        /// </summary>
        protected override string GetEnableProbeString()
        {
            return "CALL OO18\nM130(IGNORE*SPINDLE*ROTATING)\nRTS\n";
        }
        protected override string GetDisableProbeString()
        {
            return "CALL OO19\nRTS\n";
        }

        /// <summary>
        /// The template's placeholders {1} to {4} take the plane, major, minor and rotation
        /// addresses, which are the second to fifth Format arguments. The generated macro branches
        /// on the plane value 17, 18 or 19 and sets error 99 for any other value.
        /// </summary>
        protected override void SetCoordinateRotationMacro()
        {
            m_fmtCoordinatesRotMacroG68 = "(G11CoordinateRotation*SUB)\nLVP = VC[PADR+{1}.]\nLMAJ = VC[PADR+{2}.]\nLMIN = VC[PADR+{3}.]\nLVR = VC[PADR+{4}.]\nIF[LVP EQ 17.]GOTO N100(G17*XY)\nIF[LVP EQ 18.]GOTO N200(G18*ZX)\nIF[LVP EQ 19.]GOTO N300(G19*YZ)\nERRO=99(INVALID*PLANE)\nGOTO N1000\nN100G17\nG11 X=LMAJ Y=LMIN P=LVR\nGOTO N1000\nN200G18\nG11 Z=LMAJ X=LMIN P=LVR\nGOTO N1000\nN300G19\nG11 Y=LMAJ Z=LMIN P=LVR\nGOTO N1000\nN1000\nRTS\n\n";
            m_fmtCoordinatesRotMacroG682 = string.Empty;

            CoordRotationMacro = string.Format(m_fmtCoordinatesRotMacroG68, m_iSV_G11ENABLE, m_iSV_G11PLANE, m_iSV_G11MAJOR, m_iSV_G11MINOR, m_iSV_G11ROTATION);
            // Coordinate rotation is switched off after the text is built, so it stays off until
            // something sets HasCoordRotation again.
            HasCoordRotation = false;
        }

        /// <summary>
        /// The test is case-sensitive, so it matches "Multus" but not "MULTUS". A type that matches
        /// neither test keeps the text from the previous call. ChangeDefaultMacros calls this
        /// before SetLoadProbeMacro, because the Multus and VTM load-probe text concatenates this
        /// value.
        /// </summary>
        protected override void SetSafeWristRotationMacro()
        {
            string ctrlType = ControllerType.ToString();
            if (ctrlType.Contains("Multus"))
                m_safeWristRotationMarco = "G90G00X=9999.*FACT";
            else if (ctrlType.Contains("VTM"))
                m_safeWristRotationMarco = "G90G00Z=9999.*FACT";
        }

        protected override void SetLoadProbeMacro()
        {
            // These string tests depend on the enum member names. ToString gives each value's own
            // name, not an alias (Lorvelio_MULTUS gives "lorvelioMultusOSP"), so the Multus and
            // "lorvelio" tests match it. Renaming an enum member changes which macro branch runs.
            if (ControllerType.ToString().Contains("Multus") || ControllerType.ToString().Contains("VTM"))
            {
                // This template is not passed through string.Format. The safe-wrist line and the
                // TD block are concatenated in when the template is built, and its error values
                // are written inline.
                m_fmtLoadProbeMacro = "(LOAD*PROBE)\nN10\nLTUR=1.(USED*TURRET*NUMBER)\nIF[LTN GT 0.]GOTO N20\nERRO=-54.(PROBE*LOAD*ERROR)\nVC[IADR+15.]=-54.\nGOTO N900\nN20\nIF[LTN EQ 9998.]GOTO N100\nIF[LTN EQ VTTLN[LTUR]]GOTO N100\nMT=[LTN*100+LTUR]\n(M321)\n" + m_safeWristRotationMarco + "\n" + CreateTDMacro() + "G00X=VSIOX-[1.0*FACT] Z=VSIOZ-[1.0*FACT]\nM110\nG138\nN100\nVC[PADR+8.]=0(NO*TOOL*LENGTH*COMP)\nM05\nCALL OSUBENABLEPROBE(CALL*PROBE*ENABLE)\nN900\nRTS\n";
                LoadProbeMacro = this.m_fmtLoadProbeMacro;
            }
            else if (ControllerType == tagControllerType.Lorvelio_MachineCenter)
            {
                // This uses the same placeholders as the generic Lorvelio template. The difference is
                // that tool-length compensation is forced to 0 and the G56 line is left in
                // parentheses.
                this.m_fmtLoadProbeMacro = "(LOAD*PROBE)\nN10\nIF[LTN GT EMPTY]GOTO N20\nERRO={0}.(PROBE*LOAD*ERROR)\nVC[IADR+{1}.]={2}.\nGOTO N900\nN20\nIF[LTN EQ {3}.]GOTO N100\nIF[LTN EQ VTLCN]GOTO N100\nT=LTN M06\nN100\nG90\nG53\n(G56H=VTLCN)\nG00 Z=VRCOZ-VMOFZ-VZOFZ[VACOD]-VC[PADR+0]\n(VC[PADR+{4}.]=VTOFH[VTLCN])(TOOL*LENGTH)\nVC[PADR+{4}.]=0(NO*TOOL*LENGTH*COMP)\nM19\nM05\nCALL OSUBENABLEPROBE(CALL*PROBE*ENABLE)\nN900\nRTS\n\n";
                // Both {0} and {2} get the negated bad tool number; for example, a value of 3
                // gives ERRO=-3. and stores -3 in the status address. {3} is the tool number that
                // skips the tool change, and {4} is the address where the tool length is stored.
                LoadProbeMacro = string.Format(m_fmtLoadProbeMacro,
                    -1 * m_iBadToolNumber,
                    m_iMVCmdStatus,
                    -1 * m_iBadToolNumber,
                    m_iSkipLoadOnlyEnableProbe,
                    m_iSV_ToolLength);
            }
            else if (ControllerType.ToString().StartsWith("lorvelio"))
            {
                // Unlike the Machining Center text, this template applies G56 with the current
                // tool, subtracts VTOFH from the Z move and stores the real tool length. If no
                // branch matches, LoadProbeMacro keeps its previous value.
                this.m_fmtLoadProbeMacro = "(LOAD*PROBE)\nN10\nIF[LTN GT EMPTY]GOTO N20\nERRO={0}.(PROBE*LOAD*ERROR)\nVC[IADR+{1}.]={2}.\nGOTO N900\nN20\nIF[LTN EQ {3}.]GOTO N100\nIF[LTN EQ VTLCN]GOTO N100\nT=LTN M06\nN100\nG90\nG53\nG56H=VTLCN\nZ=VRCOZ-VMOFZ-VZOFZ[VACOD]-VTOFH[VTLCN]-VC[PADR+0]\nVC[PADR+{4}.]=VTOFH[VTLCN](TOOL*LENGTH)\nM19\nM05\nCALL OSUBENABLEPROBE(CALL*PROBE*ENABLE)\nN900\nRTS\n\n";
                LoadProbeMacro = string.Format(m_fmtLoadProbeMacro, 
                    -1 * m_iBadToolNumber,
                    m_iMVCmdStatus,
                    -1 * m_iBadToolNumber,
                    m_iSkipLoadOnlyEnableProbe,
                    m_iSV_ToolLength);
            }
        }

        /// <summary>
        /// The macro picks ASP=7 when the active-spindle variable is nonzero and ASP=1 when it is
        /// zero. It then builds TD as ASP*10000+LTN; for example, ASP 7 with tool 12 gives 70012,
        /// followed by M423 or M323.
        /// </summary>
        private string CreateTDMacro()
        {
            string strMacro = string.Empty;
            strMacro += string.Format("IF[VC[PADR+{0}] EQ 0]GOTO N30\n", SV_ACTIVESPINDLE)
                + "ASP=7\nGOTO N40\nN30\nASP=1\nN40\n";
            strMacro += string.Format("TD=[ASP*10000+LTN]{0}\n", GetCustomControllerMacro());
            return strMacro;
        }
        /// <summary>
        /// These handlers do nothing; the G68 radios are hidden in the constructor.
        /// </summary>
        protected override void radio_G68_CheckedChanged(object sender, EventArgs e)
        {
        }

        protected override void radio_G682_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The base defaults are applied first and then overridden. Later assignments win, so
        /// ToolNumAddress ends empty and SpindlePosition ends as "M19 RS=&lt;angle&gt;". The
        /// default type is ThinC.
        /// </summary>
        protected override void SetDefaultValues()
        {
            base.SetDefaultValues();

            ToolNumAddress = "999";
            SpindlePosition = "G53";
            MachineName = "Lorvelio";
            ControllerType = tagControllerType.LorvelioOSP_thinC;

            OutputFileName = "LORVELIOMonitor.min";
            SpindlePosition = "M19 RS=<angle>";
            UISettingsBase = 150;

            ProbePLCAddress = String.Empty;
            ToolNumAddress = String.Empty;

            // Intitialize the Colors of KeyBoard
            KeyBoardBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            KeyFrameColor = System.Drawing.Color.FromArgb(128, 128, 128);
            NormalBackColor = System.Drawing.Color.FromArgb(91, 91, 91);
            HoverBackColor = System.Drawing.Color.FromArgb(0, 0, 128);
            PressBackColor = System.Drawing.Color.FromArgb(128, 128, 255);

            // This runs after all five keyboard colors are assigned, so it picks up the Lorvelio
            // colors and not the base ones.
            InitialKBColors();
        }

        /// <summary>
        /// Multus and VTM get inline text, and a "lorvelio" prefix gets START_PROGRAM. Any other
        /// type leaves StartProgramMacro unchanged.
        /// </summary>
        protected override void SetStartProgramMacro()
        {
            if (ControllerType.ToString().Contains("Multus") || ControllerType.ToString().Contains("VTM"))
            {
                StartProgramMacro =
                "(START*PROGRAM)\nSNSN = 1.(SENSOR*NUMBER)\nM403\nM866\nCALL OPWOF\n";
            }
            else if (ControllerType.ToString().StartsWith("lorvelio"))
            {
                StartProgramMacro = START_PROGRAM;
            }
        }

        /// <summary>
        /// The order matters: the formats are chosen first, and the safe-wrist text is set before
        /// the load-probe macro that embeds it. For a type that matches neither branch, the enable
        /// and disable formats keep their earlier values, and those values are reassigned.
        /// </summary>
        private void ChangeDefaultMacros()
        {
            if (ControllerType.ToString().Contains("Multus") || ControllerType.ToString().Contains("VTM"))
            {
                m_fmtEnableProbeMacro = "(ENABLE*PROBE)\nCALL OPWON\nRTS\n";
                m_fmtDisableProbeMacro = "(DISABLE*PROBE)\nCALL OPWOF\nRTS\n\n";
                // For Multus and VTM, the spindle position becomes a multi-line block with dwells
                // around the angle command and replaces the single M19 line.
                this.SpindlePosition = "M930\nG04F2\nM229 CB=<angle>\nG04F2\nM931\n";
            }
            else if (ControllerType.ToString().StartsWith("lorvelio"))
            {
                m_fmtEnableProbeMacro = ENABLE_PROBE + GetEnableProbeString() + "\n";
                m_fmtDisableProbeMacro = DISABLE_PROBE + GetDisableProbeString() + "\n";
                this.SpindlePosition = "M19 RS=<angle>";

            }

            SetStartProgramMacro();

            EnableProbeMacro = m_fmtEnableProbeMacro;
            SetSafeWristRotationMacro();
            SetLoadProbeMacro();

            DisableProbeMacro = m_fmtDisableProbeMacro;
        }
        /// <summary>
        /// The machine definition is not read. The key always comes from the key manager, and the
        /// method reports success in every case.
        /// </summary>
        protected override bool LoadSettingsEx(CtrlrInterface.MachineDef mdef)
        {
            EncryptionKey = Utilities.MachineDefinition.EncryptionKeyManager.GetLORVELIOEncryptionKey();
            return true;
        }

        protected override void SaveSettingsEx(CtrlrInterface.MachineDef mdef)
        {
            Utilities.MachineDefinition.EncryptionKeyManager.SaveLORVELIOEncryptionKey(EncryptionKey);
        }

        /// <summary>
        /// If the folder is created, later macro files for that type are written under it;
        /// otherwise they go to the public documents path.
        /// </summary>
        protected override string GetCncFilePath()
        {
            string cnc_filepath = String.Empty;
            // The enum names used here start with "Lorvelio" and not "lorvelio". Because StartsWith is
            // case-sensitive, the D:\MD1 branch only runs for a member whose name starts with
            // lowercase "lorvelio".
            if (ControllerType.ToString().StartsWith("lorvelio"))
            {
                cnc_filepath = "D:\\MD1\\";
                Utilities.NCGUtility.CreateFolder(cnc_filepath);
            }
            else
                cnc_filepath = Utilities.NCGUtility.PublicDocPath;
            return cnc_filepath;
        }

        /// <summary>
        /// ThinC and any type not listed return an empty string, so CreateMacros looks for the Tcl
        /// scripts directly in the controller folder. Multus, VTM and DEFAULT share the Multus
        /// subfolder.
        /// </summary>
        protected override string GetSubTclFilePath()
        {
            string strOut = "";
            switch (ControllerType)
            {
                case Utilities.tagControllerType.Lorvelio_MULTUS_ATM:
                case Utilities.tagControllerType.Lorvelio_MULTUS:
                case Utilities.tagControllerType.Lorvelio_Multus_CM:
                case Utilities.tagControllerType.Lorvelio_VTM:
                case Utilities.tagControllerType.DEFAULT:
                    strOut = @"Multus\";
                    break;
                case Utilities.tagControllerType.Lorvelio_MachineCenter:
                    strOut = @"MachineCenter\";
                    break;
            }
            return strOut;
        }

        /// <summary>
        /// The flags are passed to Tcl as the strings "1" or "0". The safe-wrist text is whatever
        /// the last SetSafeWristRotationMacro call left.
        /// </summary>
        protected override void GenerateMacrosEx(TclInterpreter interp)
        {
            interp.tclSetVar("SubSpindle", this.isSubSpindleAxe() ? 1.ToString() : (0.ToString()));
            interp.tclSetVar("TwoTurret", this.IsTwoTurretsChecked ? 1.ToString() : 0.ToString());
            interp.tclSetVar("SafeWristRotionMacro", m_safeWristRotationMarco);
        }

        /// <summary>
        /// This runs only for Machining Center and only for enabled rotary axes. The index read
        /// from the controller goes into one Tcl variable per axis: A into MCADegreeIndex, B into
        /// MCBDegreeIndex and C into MCCDegreeIndex. Any other axis sets nothing.
        /// </summary>
        protected override void GenerateMacroForAxis(AxisDef axis)
        {
            if (ControllerType == tagControllerType.Lorvelio_MachineCenter)
            {
                string controller = GetControllerString();

                CtrlrInterface.DataReader.LorvelioReader lorvelioReader = new CtrlrInterface.DataReader.LorvelioReader();
                int displayedDegreeIndex = 0;
                if (axis.AxisEnabled && axis.KinematicsType == AxisType.Rotary)
                {
                    bool result = lorvelioReader.ReadAxisDegreeIdx(controller, axis.MaptoNCGAxisID, out displayedDegreeIndex);
                    switch (axis.MaptoNCGAxisID)
                    {
                        case MachineAxesEnum.A_Tilt:
                            interp.tclSetVar("MCADegreeIndex", displayedDegreeIndex);
                            break;
                        case MachineAxesEnum.B_Vect:
                            interp.tclSetVar("MCBDegreeIndex", displayedDegreeIndex);
                            break;
                        case MachineAxesEnum.C_Spin:
                            interp.tclSetVar("MCCDegreeIndex", displayedDegreeIndex);
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Machining Center reports success without generating any files here.
        /// </summary>
        protected override bool CreateAdditionalMacros(ref bool bCreated)
        {
            bCreated = false;

            if (tagControllerType.Lorvelio_MachineCenter == this.ControllerType)
            {
                bCreated = true;
                return true;
            }

            // The &= operator does not short-circuit, so every CreateMacros call still runs after
            // an earlier failure, and bCreated ends false if any of them failed. The main spindle
            // file goes to m_CncFilePath, and the output file goes to GetCncFilePath.
            bCreated = this.CreateMacros(Constant.PCD_LORVELIO_MAIN_TCL_FILE_NAME, Constant.PCD_LORVELIO_MAIN_SPINDLE_FILE_NAME, m_CncFilePath);
            bCreated &= this.CreateMacros(Constant.PCD_LORVELIO_MAIN_TCL_FILE_NAME, this.OutputFileName, this.GetCncFilePath());

            // The sub-spindle macro is generated only when a sub-spindle axis exists.
            if (isSubSpindleAxe())
            {
                bCreated &= this.CreateMacros(Constant.PCD_LORVELIO_SUB_TCL_FILE_NAME, Constant.PCD_LORVELIO_SUB_SPINDLE_FILE_NAME, m_CncFilePath);
            }

            // The return value is true whatever happens; callers learn whether generation
            // succeeded only through bCreated.
            return true;
        }

        /// <summary>
        /// The script folder is the entry assembly's directory plus NCControllers\lorvelio\ plus
        /// the subfolder from GetSubTclFilePath, for example &lt;exe
        /// dir&gt;\NCControllers\lorvelio\Multus\. The output path is filepath plus macroFileName
        /// joined directly, so filepath needs a trailing backslash.
        /// </summary>
        private bool CreateMacros(string tclFileName, string macroFileName, string filepath)
        {
            string exeFileName = System.Reflection.Assembly.GetEntryAssembly().Location;
            string dir = Path.GetDirectoryName(exeFileName);

            string strTemp = dir + "\\NCControllers\\" + this.m_ctrlrName + "\\" + this.GetSubTclFilePath();
            string filename = filepath + macroFileName;

            // tcl_library must be set before InitInterpreter so the interpreter finds its scripts.
            // A nonzero return code from either the init or the eval step makes this method return
            // false.
            interp.tclSetVar("tcl_library", strTemp);
            int retCode = interp.InitInterpreter();
            if (retCode == 0)
            {
                interp.tclSetVar("SubSpindle", (this.isSubSpindleAxe()) ? 1.ToString() : (0.ToString()));          //GenerateMacrosEx() needs this info too
                interp.tclSetVar("FILENAME", filename);
                // The date and time fields are joined with '*' and are not zero-padded; for
                // example, 9:05:07 becomes "9*5*7".
                interp.tclSetVar("Time", String.Format("{0}*{1}*{2}*{3}*{4}*{5}",
                    DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                    DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second));  //Actual creation time
                interp.tclSetVar("MACROBASE", ProgramNumber.ToString());

                string strFullFileName = String.Format("{0}{1}", strTemp, tclFileName);
                retCode = interp.tclEvalFile(strFullFileName);
                if (retCode != 0)
                    return false;
            }
            else
                return false;
            return true;
        }
        protected override string GetOutputFileName()
        {
            // Machining Center keeps the configured name as it is.
            if (tagControllerType.Lorvelio_MachineCenter == this.ControllerType)
            {
                return this.OutputFileName;
            }

            // For types other than Machining Center, the last extension is swapped for .SSB, for
            // example LORVELIOMonitor.min becomes LORVELIOMonitor.SSB. A name without a dot (or one
            // whose only dot is at index 0) just gets .SSB appended.
            int i = this.OutputFileName.LastIndexOf('.');
            if (i > 0)
            {
                return this.OutputFileName.Substring(0, i) + ".SSB";
            }
            else
            {
                return this.OutputFileName + ".SSB";
            }
        }

        /// <summary>
        /// A new LorvelioReader is created for each read, and its result and status are returned
        /// unchanged.
        /// </summary>
        protected override bool ReadMachineEx(string ctrlname, eCommType commtype, string machineReadData, string cnntext,
 out System.Collections.ArrayList ctrlparams, out string status)
        {
            CtrlrInterface.DataReader.LorvelioReader reader = new CtrlrInterface.DataReader.LorvelioReader();
            return reader.ReadMachine(ctrlname, commtype, machineReadData, cnntext,
                out ctrlparams, out status);
        }

        /// <summary>
        /// The value is parsed into two numbers: the first becomes the upper limit and the second
        /// the lower limit. Only the first S_Orient entry is updated, and the list is redisplayed
        /// only when dataList is not null.
        /// </summary>
        protected override void ReadAxisLimits(ref List<NCGAGE_ConfigTool.BaseControl.cboDataList> dataList, ref KeyValuePair<string, string> nv)
        {
            double[] temp = new double[2];
            ParseArray(nv.Value, ref temp);
            if (dataList != null)
            {
                foreach (cboDataList data in dataList)
                {
                    if (data.AxisEnum == MachineAxesEnum.S_Orient) //spindle tilt limit
                    {
                        data.UpLimit = Convert.ToString(temp[0]);
                        data.LowLimit = Convert.ToString(temp[1]);
                        break;
                    }

                }
                ShowListData();
            }
        }

        /// <summary>
        /// Nothing is uploaded, and the status is empty, which matches the upload button that
        /// CustomizedControls disables.
        /// </summary>
        protected override void UploadProgramEx(string ctrlname, eCommType commType, string filename, string cnntext, out string status)
        {
            // do nothing
            status = string.Empty;
        }

        /// <summary>
        /// Every address is accepted, including an empty one.
        /// </summary>
        protected override bool CheckToolNumberAddr(string toolNumberAddr)
        {
            bool CheckResult = true;

            return CheckResult;
        }

        /// <summary>
        /// The call is forwarded to the two-argument overload with its first argument fixed to
        /// true.
        /// </summary>
        protected override void DisplaySpindleOptions(bool bDisplay)
        {
            DisplaySpindleOptions(true, bDisplay);
        }

        /// <summary>
        /// Enable or disable buttons.
        /// </summary>
        protected void CheckAndSetButtonSatus(Button btn, bool bEnable)
        {
            btn.Enabled = bEnable;
        }

        /// <summary>
        /// An empty name returns at once and leaves the current axis list shown.
        /// </summary>
        protected override void InferExtraInformationByMachineName(string machineTypeName)
        {
            if (string.IsNullOrEmpty(machineTypeName))
                return;
            List<Kinematics.AxisDef> axislist;
            ReadDefaultSetting(machineTypeName, out axislist);

            // Without a sub spindle, axes whose GroupedPart is Connect are removed. Every other
            // axis is kept in its original order.
            if (!HasSubSpindle)
            {
                List<Kinematics.AxisDef> tempList = new List<AxisDef>();
                for (int i = 0; i < axislist.Count; i++)
                {
                    if (axislist[i].GroupedPart == Kinematics.eConnectType.Connect)
                        continue;
                    tempList.Add(axislist[i]);
                }
                axislist = tempList;
            }
            // An empty result leaves the current display unchanged, so an unknown machine or a
            // failed parse does not clear the list.
            if (axislist.Count > 0)
            {
                ShowListData(axislist);
            }

        }

        /// <summary>
        /// This scans the embedded mapping resource for Element nodes and returns the Mapping
        /// attribute of the first node whose MachineName ends with the given name.
        /// </summary>
        private string GetMachineNameMapping(string machineTypeName)
        {
            string mappingFileName = "NCGAGE_ConfigTool.LorvelioControl.Setting.MachineNameMapping.xml";
            string elementValue = string.Empty;
            using (System.IO.Stream s2 = System.Reflection.Assembly.GetExecutingAssembly()
                .GetManifestResourceStream(mappingFileName))
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load(s2);

                XmlNodeList matcheList = doc.GetElementsByTagName("Element");
                foreach (XmlNode node in matcheList)
                {
                    string machineName = string.Empty;
                    if (XMLUtilities.GetAttribute(doc, node as XmlElement, "MachineName", ref machineName))
                    {
                        // EndsWith is case-sensitive. For example, a MachineName of "Series X200"
                        // matches "X200", and only the first matching node is used.
                        if (machineName.EndsWith(machineTypeName))
                        {
                            XMLUtilities.GetAttribute(doc, node as XmlElement, "Mapping", ref elementValue);
                            break;
                        }
                    }
                }
            }
            // If no node matches, or the matching node has an empty Mapping, the input name is
            // returned unchanged and used as the resource name.
            return string.IsNullOrEmpty(elementValue) ? machineTypeName : elementValue;
        }


        /// <summary>
        /// This builds AxisDef objects from the Axis elements of an embedded XML resource. Missing
        /// sub-elements leave the AxisDef defaults in place.
        /// </summary>
        private void ReadDefaultSetting(string machineTypeName, out List<Kinematics.AxisDef> axislist)
        {
            axislist = new List<AxisDef>();

            try
            {
                string mappingMachineName = GetMachineNameMapping(machineTypeName);
                // The resource name is built from the mapped name; for example, a mapping of "M1"
                // gives "NCGAGE_ConfigTool.LorvelioControl.Setting.M1.xml".
                string resourceFileName = "NCGAGE_ConfigTool.LorvelioControl.Setting." + mappingMachineName + ".xml";
                using (System.IO.Stream s = System.Reflection.Assembly.GetExecutingAssembly()
                    .GetManifestResourceStream(resourceFileName))
                {
                    // If no resource has that name, the list stays empty.
                    if (s != null)
                    {
                        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                        doc.Load(s);

                        XmlNodeList matcheList = doc.GetElementsByTagName("Axis");
                        foreach (XmlNode node in matcheList)
                        {
                            XmlElement ele = node as XmlElement;

                            Kinematics.AxisDef axis = new Kinematics.AxisDef();

                            XmlElement subele = XMLUtilities.GetElement(doc, ele, "Name");
                            if (subele != null)
                            {
                                axis.DisplayedName = subele.InnerText;
                            }
                            subele = XMLUtilities.GetElement(doc, ele, "AxisID");
                            if (subele != null)
                            {
                                // Enum.Parse is case-sensitive here and throws on an unknown name.
                                // The catch below stops the parse there, and the axes added before
                                // that point are kept.
                                axis.MaptoNCGAxisID = string.IsNullOrEmpty(subele.InnerText) ? MachineAxesEnum.NONE : (MachineAxesEnum)Enum.Parse(typeof(MachineAxesEnum), subele.InnerText);
                            }
                            subele = XMLUtilities.GetElement(doc, ele, "Enabled");
                            if (subele != null)
                            {
                                // Empty text gives false. Convert.ToBoolean accepts "true" or
                                // "false" in any case and throws on other text.
                                axis.AxisEnabled = !string.IsNullOrEmpty(subele.InnerText) && Convert.ToBoolean(subele.InnerText);
                            }
                            subele = XMLUtilities.GetElement(doc, ele, "Type");
                            if (subele != null)
                            {
                                axis.KinematicsType = string.IsNullOrEmpty(subele.InnerText) ? AxisType.None : (AxisType)Enum.Parse(typeof(AxisType), subele.InnerText);
                            }
                            subele = XMLUtilities.GetElement(doc, ele, "GroupType");
                            if (subele != null)
                            {
                                axis.GroupedPart = string.IsNullOrEmpty(subele.InnerText) ? eConnectType.None : (eConnectType)Enum.Parse(typeof(eConnectType), subele.InnerText);
                            }
                            subele = XMLUtilities.GetElement(doc, ele, "Offset");
                            if (subele != null)
                            {
                                // Empty text gives 0, and non-numeric text throws. The same
                                // pattern applies to both limits below.
                                axis.AddressOffset = string.IsNullOrEmpty(subele.InnerText) ? 0 : Convert.ToInt32(subele.InnerText);
                            }
                            subele = XMLUtilities.GetElement(doc, ele, "negLimit");
                            if (subele != null)
                            {
                                axis.NegtiveLimit = string.IsNullOrEmpty(subele.InnerText) ? 0 : Convert.ToDouble(subele.InnerText);
                            }
                            subele = XMLUtilities.GetElement(doc, ele, "plusLimit");
                            if (subele != null)
                            {
                                axis.PlusLimit = string.IsNullOrEmpty(subele.InnerText) ? 0 : Convert.ToDouble(subele.InnerText);
                            }
                            subele = XMLUtilities.GetElement(doc, ele, "Lock");
                            if (subele != null)
                            {
                                axis.MacroLock = subele.InnerText;
                            }
                            subele = XMLUtilities.GetElement(doc, ele, "Unlock");
                            if (subele != null)
                            {
                                axis.MacroUnlock = subele.InnerText;
                            }

                            XmlElement rotaryele = XMLUtilities.GetElement(doc, ele, "Rotary");
                            if (rotaryele != null)
                            {
                                subele = XMLUtilities.GetElement(doc, rotaryele, "Clockwise");
                                if (subele != null)
                                {
                                    bool isClockwish = !string.IsNullOrEmpty(subele.InnerText) && Convert.ToBoolean(subele.InnerText);
                                    axis.RotateDirection = isClockwish ? RotaryDirection.Clockwise : RotaryDirection.CounterClockwise;
                                }
                                subele = XMLUtilities.GetElement(doc, rotaryele, "RotVector");
                                if (subele != null)
                                {
                                    double[] ijk = new double[3];
                                    // The Rotary sub-element is optional. ParseArray fills the
                                    // three-element array, which is stored as the rotation vector.
                                    ParseArray(subele.InnerText, ref ijk);
                                    axis.RotationIJK = ijk;
                                }
                                subele = XMLUtilities.GetElement(doc, rotaryele, "PivotPosition");
                                if (subele != null)
                                {
                                    double[] xyz = new double[3];
                                    ParseArray(subele.InnerText, ref xyz);
                                    // Each pivot coordinate passes through
                                    // cboDataList.FormatValueMM with the current Unit before it is
                                    // stored.
                                    double[] realXYZ = new double[3] {
                                        cboDataList.FormatValueMM(Unit, xyz[0]),
                                        cboDataList.FormatValueMM(Unit, xyz[1]),
                                        cboDataList.FormatValueMM(Unit, xyz[2])
                                    };
                                    axis.PivotXYZ = realXYZ;
                                }

                                subele = XMLUtilities.GetElement(doc, rotaryele, "TableType");
                                if (subele != null)
                                {
                                    axis.RotaryTableType = string.IsNullOrEmpty(subele.InnerText) ? eTableType.None : (eTableType)Enum.Parse(typeof(eTableType), subele.InnerText);
                                }
                                subele = XMLUtilities.GetElement(doc, rotaryele, "TablePosition");
                                if (subele != null)
                                {
                                    axis.TablePosition = string.IsNullOrEmpty(subele.InnerText) ? eTablePosition.None : (eTablePosition)Enum.Parse(typeof(eTablePosition), subele.InnerText);
                                }
                                // DIAx is cleared only for axes that have a Rotary element; other
                                // axes keep the AxisDef default.
                                axis.DIAx = false;
                            }
                            axislist.Add(axis);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller receives whatever axes
                // were parsed before the failure.
                Bugout.CreateException(ex);
                Bugout.WriteFile(DebugLevels.Check, ex.Message);
            }
        }
    }
}
