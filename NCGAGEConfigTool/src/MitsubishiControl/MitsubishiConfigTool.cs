/*
 * Configures the Mitsubishi controller on top of BaseConfigTool. The constructor sets the
 * controller identity and enables the Ethernet and PCI radio buttons. CommType maps those two
 * buttons to and from eCommType. SetDefaultValues fills in machine defaults, keyboard colors and a
 * coordinate-rotation macro. Machine reads and program uploads each create a new MitsubishiReader
 * per call. The settings load, save and macro-generation hooks do no work, and LoadSettingsEx and
 * CheckToolNumberAddr always return true.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using CtrlrInterface;
using GlobalResource;
using CtrlrInterface.DataReader;
using Garrolor.Software.NCGage.HelperLib;
using NCGAGE_ConfigTool.BaseControl;
using Utilities;

namespace NCGAGE_ConfigTool.MitsubishiControl
{
    /// <summary>
    /// An empty designer category makes Visual Studio open this form class as code instead of in
    /// the forms designer.
    /// </summary>
    [System.ComponentModel.DesignerCategory("")]
    public class MitsubishiConfigTool : BaseConfigTool
    {
        public MitsubishiConfigTool()
        {
            m_ctrlrName = "mitsubishi";
            m_ctrlrModel = eControlModel.Mitsubishi;

            // The base form's "other" radio button is relabeled as PCI, and both branches of
            // CommType rely on it meaning PCI.
            rb_other.Text = "PCI";
            rb_other.Enabled = true;
            rb_ethernet.Enabled = true;

            Text = string.Format(StringRes.UI_CONFIG_TOOL_MITSUBISHI, NCGUtility.OEMBehavior.ProductName());
            Bugout.WriteFile(DebugLevels.DebugInfo, "Mitsubishi : configure tool started", false);
        }

        /// <summary>
        /// override comm type property of the base control
        /// </summary>
        protected override eCommType CommType
        {
            get
            {
                // Any state other than Ethernet being checked reports PCI, including when neither
                // button is checked.
                if (rb_ethernet.Checked)
                    return eCommType.TCP;
                else // other PCI
                    return eCommType.PCI;
            }
            set
            {
                // Every value other than TCP, including DNC, selects the PCI button, so setting
                // DNC and reading it back yields PCI.
                if (value == eCommType.TCP)
                    rb_ethernet.Checked = true;
                else // PCI and DNC
                    rb_other.Checked = true;
            }
        }

        protected override string GetToolChangeString()
        {
            // Selects the tool held in variable #20, returns X, Y and Z to the reference point in
            // incremental mode, then performs the tool change.
            string tempString = "T#20\n" +
                         "G91 G28 X0. Y0. Z0.\n" + 
                         "M06\n";
            return tempString;
        }

        protected override void SetDefaultValues()
        {
            // Base defaults are applied first so the Mitsubishi values below overwrite them.
            base.SetDefaultValues();
            MachineName = "Mitsubishi";
            ControllerType = tagControllerType.mitsubishiControlMaster;

            OutputFileName = "MitsubishiMonitor.cnc";
            SpindlePosition = "M19 C<angle>";
            ProbePLCAddress = "X6F8 H";
            ToolNumAddress = "R536";
            Port = 683;

            KeyBoardBackColor = Color.FromArgb(10, 35, 40);
            KeyFrameColor = Color.FromArgb(63, 84, 90);
            NormalBackColor = Color.FromArgb(19, 46, 53);
            HoverBackColor = Color.FromArgb(66, 175, 195);
            PressBackColor = Color.FromArgb(0, 160, 178);
            // This call comes only after all five keyboard colors have been assigned.
            InitialKBColors();

            // The placeholders {0} to {4} receive offsets from #31, and the trailing periods make
            // each offset a decimal literal. The macro clears the enable variable, then reads the
            // plane, two coordinates and the angle. It branches on plane 17, 18 or 19 to a G68
            // call whose axes match that plane. Any other plane raises alarm 99 through #3000 and
            // jumps to the end.
            m_fmtCoordinatesRotMacroG68 = "#[#31+{0}.]=0.(ONLY*CALL*WHEN*EXIT*ONCE)\n" +
                                          "#8=#[#31+{1}.]\n" +
                                          "#1=#[#31+{2}.]\n" +
                                          "#2=#[#31+{3}.]\n" +
                                          "#18=#[#31+{4}.]\n" +
                                          "IF[#8 EQ17.]GOTO100(G17*XY)\n" +
                                          "IF[#8 EQ18.]GOTO200(G18*ZX)\n" +
                                          "IF[#8 EQ19.]GOTO300(G19*YZ)\n" +
                                          "#3000=99(INVALID*PLANE)\n"+
                                          "GOTO1000\n"+
                                          "N100G17\n" +
                                          "G68 X#1 Y#2 R#18\n" +
                                          "GOTO1000\n" +
                                          "N200G18\n" +
                                          "G68 Z#1 X#2 R#18\n" +
                                          "GOTO1000\n" +
                                          "N300G19\n" +
                                          "G68 Y#1 Z#2 R#18\n" +
                                          "N1000\n"+
                                          "M99\n\n";

            // Same layout as the G68 template, but it uses G68.2. The two plane coordinates map
            // onto X, Y and Z, and the angle goes to I, J or K depending on the plane.
            m_fmtCoordinatesRotMacroG682 = "#[#31+{0}.]=0.(ONLY*CALL*WHEN*EXIT*ONCE)\n" +
                                           "#8=#[#31+{1}.]\n" +
                                           "#1=#[#31+{2}.]\n" +
                                           "#2=#[#31+{3}.]\n" +
                                           "#18=#[#31+{4}.]\n" +
                                           "IF[#8 EQ17.]GOTO100(G17*XY)\n" + 
                                           "IF[#8 EQ18.]GOTO200(G18*ZX)\n" +
                                           "IF[#8 EQ19.]GOTO300(G19*YZ)\n" +
                                           "#3000=99(INVALID*PLANE)\n"+
                                           "GOTO1000\n" +
                                           "N100\n" +
                                           "G68.2 X#1 Y#2 Z0. I#18 J0. K0.\n" +
                                           "GOTO1000\n" +
                                           "N200\n" +
                                           "G68.2 X#2 Y0. Z#1 I0. J#18 K0.\n" +
                                           "GOTO1000\n" +
                                           "N300\n" +
                                           "G68.2 X0. Y#1 Z#2 I.0 J0. K#18\n" +
                                           "N1000\n" +
                                           "M99\n\n";

            // Only the G68 template is formatted here. For example, if m_iSV_G11ENABLE were 1, the
            // first macro line would read "#[#31+1.]=0.".
            CoordRotationMacro = string.Format(m_fmtCoordinatesRotMacroG68,
                                               m_iSV_G11ENABLE,
                                               m_iSV_G11PLANE,
                                               m_iSV_G11MAJOR,
                                               m_iSV_G11MINOR,
                                               m_iSV_G11ROTATION);
        }

        protected override bool LoadSettingsEx(MachineDef machineDef)
        {
            // Accepts any machine definition without reading anything from it.
            return true;
        }

        protected override void SaveSettingsEx(MachineDef mdef)
        {
        }

        protected override void GenerateMacrosEx(TclInterpreter interp)
        {
        }

        protected override bool ReadMachineEx(string ctrlname, eCommType commType,
            string machineReadData, string cnntext, out ArrayList ctrlparams, out string status)
        {
            var reader = new MitsubishiReader();
            // Passes the CommType property rather than the commType parameter, so the read follows
            // the radio button currently selected.
            return reader.ReadMachine(ctrlname, CommType, machineReadData, cnntext, out ctrlparams, out status);
        }

        protected override void UploadProgramEx(string ctrlname, eCommType commType, string filename,
            string cnntext, out string status)
        {
            var reader = new MitsubishiReader();
            // Unlike the read path, the upload uses the commType parameter, and it passes an empty
            // string and 0 as the last two arguments.
            reader.Upload(ctrlname, cnntext, out status, filename, commType, "", 0);
        }

        protected override bool CheckToolNumberAddr(string toolNumberAddr)
        {
            // Every tool-number address is accepted.
            return true;
        }
    }
}
