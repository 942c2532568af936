using System.Collections;
using CtrlrInterface;
using GlobalResource;
using CtrlrInterface.DataReader;
using Garrolor.Software.NCGage.HelperLib;
using NCGAGE_ConfigTool.BaseControl;
using Utilities;
using Utility.NC.Metrology;

namespace NCGAGE_ConfigTool.FanucControl
{
    /// <summary>
    /// The generic controller form: the base form's Fanuc macros and defaults, the NC collect
    /// settings, and the Fanuc reader for Read machine and Upload.
    /// </summary>
    [System.ComponentModel.DesignerCategory("")]
    public class FanucConfigTool : BaseConfigTool
    {
        public FanucConfigTool()
        {
            m_ctrlrName = "fanuc";
            m_ctrlrModel = eControlModel.eFanuc;

            Text = string.Format(StringRes.UI_CONFIG_TOOL_FANUC, NCGUtility.OEMBehavior.ProductName());
            Bugout.WriteFile(DebugLevels.DebugInfo, "Fanuc : configure tool started", false);
        }

        /// <summary>
        /// The NC collect switch is on the advanced page, shown for the edition that collects.
        /// </summary>
        protected override void CustomizedControls()
        {
            base.CustomizedControls();
            ShowAdvancedTab(NCGUtility.OEM == eOEMType.GarrolorAutomotive);
        }

        protected override void SetDefaultValues()
        {
            base.SetDefaultValues();
            MachineName = "Fanuc";
            OutputFileName = "FanucMonitor.cnc";
        }

        /// <summary>
        /// The NC collect page (shown for its edition) is kept in the settings' PCD monitor block.
        /// </summary>
        protected override bool LoadSettingsEx(MachineDef mdef)
        {
            LoadPCDCollectSettings(mdef);
            return true;
        }

        protected override void SaveSettingsEx(MachineDef mdef)
        {
            SavePCDCollectSettings(mdef);
        }

        protected override void GenerateMacrosEx(TclInterpreter interp)
        {
        }

        protected override bool ReadMachineEx(string ctrlname, eCommType commType,
            string machineReadData, string cnntext, out ArrayList ctrlparams, out string status)
        {
            var reader = new FanucReader();
            return reader.ReadMachine(ctrlname, commType, machineReadData, cnntext, out ctrlparams, out status);
        }

        protected override void UploadProgramEx(string ctrlname, eCommType commType, string filename,
            string cnntext, out string status)
        {
            var reader = new FanucReader();
            reader.Upload(ctrlname, cnntext, out status, filename, commType, "", 0);
        }
    }
}
