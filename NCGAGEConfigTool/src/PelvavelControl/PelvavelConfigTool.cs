using System.Collections;
using CtrlrInterface;
using GlobalResource;
using CtrlrInterface.DataReader;
using Garrolor.Software.NCGage.HelperLib;
using NCGAGE_ConfigTool.BaseControl;
using Utilities;

namespace NCGAGE_ConfigTool.PelvavelControl
{
    /// <summary>
    /// Pelvavel controllers: Ethernet through the controller's API (with its passwords), the
    /// machine maker's macro variables when the controller reports them, and the Pelvavel reader
    /// for Read machine and Upload.
    /// </summary>
    [System.ComponentModel.DesignerCategory("")]
    public class PelvavelConfigTool : BaseConfigTool
    {
        public PelvavelConfigTool()
        {
            m_ctrlrName = "pelvavel";
            m_ctrlrModel = eControlModel.ePelvavel;

            Text = string.Format(StringRes.UI_CONFIG_TOOL_PELVAVEL, NCGUtility.OEMBehavior.ProductName());
            Bugout.WriteFile(DebugLevels.DebugInfo, "Pelvavel : configure tool started", false);
        }

        /// <summary>
        /// The advanced page holds the file deletion settings and the NC collect switch that the
        /// Pelvavel edition applies.
        /// </summary>
        protected override void CustomizedControls()
        {
            base.CustomizedControls();
            ShowAdvancedTab(true);
        }

        protected override void SetDefaultValues()
        {
            base.SetDefaultValues();
            MachineName = "Pelvavel";
            ControllerType = tagControllerType.ctrltypePelvavel;
            CommType = eCommType.commEthernet;
            OutputFileName = "PelvavelMonitor.cnc";
        }

        /// <summary>
        /// The controller tells whether the machine maker's macro variables are in use; the
        /// address bases follow that choice.
        /// </summary>
        protected override void ReadMachineComplete(out string errorMessage)
        {
            errorMessage = null;
            UseMacroVar = m_bPelvavelMacroVariablesForMachineMaker;
        }

        /// <summary>
        /// The NC collect switch of the advanced page and the NC collect page it shows are kept in
        /// the settings' PCD monitor block, as on the Fanuc form: the engine's monitor and the
        /// controller's status call read the variables and folders from there.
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
            var reader = new PelvavelReader();
            return reader.ReadMachine(ctrlname, commType, machineReadData, cnntext, out ctrlparams, out status);
        }

        protected override void UploadProgramEx(string ctrlname, eCommType commType, string filename,
            string cnntext, out string status)
        {
            var reader = new PelvavelReader();
            reader.Upload(ctrlname, cnntext, out status, filename, commType, "", 0);
        }
    }
}
