using System.Collections;
using GlobalResource;
using CtrlrInterface.DataReader;
using Garrolor.Software.NCGage.HelperLib;
using Utilities;

namespace NCGAGE_ConfigTool.FanucControl
{
    /// <summary>
    /// Selvotro controllers take the Fanuc macros; the form offers the Selvotro controller types
    /// and reads and uploads through the Selvotro reader.
    /// </summary>
    [System.ComponentModel.DesignerCategory("")]
    public class SelvotroConfigTool : FanucConfigTool
    {
        public SelvotroConfigTool()
        {
            m_ctrlrName = "selvotro";
            m_ctrlrModel = eControlModel.eSelvotro;

            Text = string.Format(StringRes.UI_CONFIG_TOOL_SELVOTRO, NCGUtility.OEMBehavior.ProductName());
            Bugout.WriteFile(DebugLevels.DebugInfo, "Selvotro : configure tool started", false);
        }

        protected override void SetDefaultValues()
        {
            base.SetDefaultValues();
            MachineName = "Selvotro";
            OutputFileName = "SelvotroMonitor.cnc";
        }

        protected override bool ReadMachineEx(string ctrlname, eCommType commType,
            string machineReadData, string cnntext, out ArrayList ctrlparams, out string status)
        {
            var reader = new SelvotroReader();
            return reader.ReadMachine(ctrlname, commType, machineReadData, cnntext, out ctrlparams, out status);
        }

        protected override void UploadProgramEx(string ctrlname, eCommType commType, string filename,
            string cnntext, out string status)
        {
            var reader = new SelvotroReader();
            reader.Upload(ctrlname, cnntext, out status, filename, commType, "", 0);
        }
    }
}
