/*
 * Lets the user load a licence file and, once it validates, shows its customer, machine,
 * distributor and licence terms in the embedded licCtrl. The chosen path is put into
 * LicenseModel.LicenseFilePath before LicenseModel.ValidateLicense runs. ShowLicenseInfo then
 * reads the results back from LicenseModel's manager and system objects, so it belongs only after
 * a successful validation. Two radio buttons switch between the file controls and the paste
 * controls, and eventTriggerUI tells the host about success.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;


namespace LicenseModelLib.UserControls
{
    /// <summary>
    /// Callback the host supplies; ImportLicenseControl calls it with true after a licence file
    /// validates.
    /// </summary>
    public delegate void eventTrigger(bool bTestOkay);
    public partial class ImportLicenseControl : UserControl
    {
        /// <summary>
        /// Stays null when no host listens, so each call is guarded by a null check.
        /// </summary>
        public eventTrigger eventTriggerUI = null;

        public ImportLicenseControl()
        {
            InitializeComponent();
            InitialResourceString();
        }

        /// <summary>
        /// Sets captions from the shared string resources over whatever the designer resources gave
        /// them, so it has to run after InitializeComponent.
        /// </summary>
        protected void InitialResourceString() {
            this.groupBox2.Text = GlobalResource.StringRes.PCD_PASTE_THE_LICENSE_TEXT;
            this.btn_pasteTxt.Text = GlobalResource.StringRes.PCD_PASTE_FROM_CLIPBOARD;
            this.groupBox1.Text = GlobalResource.StringRes.PCD_IMPORT_THE_LICENSE_FILE;
        }

        /// <summary>
        /// The path the dialog last chose, or whatever has been typed into the box since.
        /// </summary>
        public string FullPath
        {
            get { return tb_licFullPath.Text; }
        }

        private void btn_importLic_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "NC Gage License File(*.license;*.lic)|*.LICENSE;*.LIC";
            openFileDialog1.AddExtension = false;
            openFileDialog1.Multiselect = false;
            openFileDialog1.FileName = "NCGageLicense.lic";
            openFileDialog1.InitialDirectory = @".\";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                tb_licFullPath.Text = openFileDialog1.FileName;
                string response = string.Empty;
                // ValidateLicense takes no path, so the chosen file must be set on LicenseModel
                // first; response carries the message shown if validation fails.
                LicenseModel.LicenseFilePath = this.tb_licFullPath.Text;
                if (LicenseModel.ValidateLicense(out response))
                {
                    ShowLicenseInfo();
                    // The host is told only after the info panel has been filled.
                    if (eventTriggerUI != null)
                        eventTriggerUI(true);
                }
                else
                {
                    // On failure the panel and the host are left untouched; only the message is
                    // shown.
                    MessageBox.Show(response, GlobalResource.StringRes.CAPTION_LICENSE_ERR);
                }
            }
        }

        private void ImportLicenseControl_Load(object sender, EventArgs e)
        {
            // The info panel stays hidden until a licence has validated and ShowLicenseInfo fills
            // it.
            licCtrl.Visible = false;
            rb_importLic.Checked = true;
        }

        private void ShowLicenseInfo()
        {
            this.licCtrl.Visible = true;
            LicenseManager licMgrObj = LicenseModel.get_LicMgrObj();
            LicenseStruct licData = licMgrObj.LicenseData;
            CustomerStruct custInfo = licMgrObj.CustomerInformation;
            MemSystem sys = LicenseModel.get_MemsysObj();

            //customer
            licCtrl.CustomerCompany = custInfo._CustomerCompany;
            licCtrl.CustomerNo = custInfo._CustomerNumber;
            licCtrl.CustomerContact = string.Format("{0} {1}", custInfo._ContactFirstName, custInfo._ContactLastName);

            //order no.
            licCtrl.OrderNo = licMgrObj.OrderInformation._OrderNumber;

            //application
            licCtrl.MachineManufacturer = licMgrObj.MachineInformation._MachineManufacturer;
            licCtrl.MachineModel = licMgrObj.MachineInformation._MachineModel;
            licCtrl.ControllerManufacturer = licMgrObj.ControllerInformation._ControllerManufacturer;
            licCtrl.ControllerModel = licMgrObj.ControllerInformation._ControllerModel;
            licCtrl.ProbeManufacturer = licMgrObj.ProbeInformation._ProbeManufacturer;
            licCtrl.ProbeModel = licMgrObj.ProbeInformation._ProbeModel;
            licCtrl.ProbeSerialNumber = licMgrObj.ProbeInformation._ProbeSerialNumber;

            //licensing method items
            licCtrl.AuthorizedCompany = licMgrObj.DistributorInformation._AuthorizedCompany;
            licCtrl.AuthorizedPerson = licMgrObj.DistributorInformation._SupportContact;
            licCtrl.SupportTel = licMgrObj.DistributorInformation._SupportTel;
            licCtrl.SupportEmail = licMgrObj.DistributorInformation._SupportEmail;

            licCtrl.licInfoControl.LicenseType = licData._LicMethod;
            // ConditionValue depends on the method: a full licence shows its upgrade days or "1
            // Year", expired the end date, trial the allowed count, demo the days. Any other
            // method, such as eSpecial, keeps the previous value. Aliases such as BLICLIC share
            // eDemoType's value and so take the demo branch.
            if (licData._LicMethod == LicensingMethod.eFullLicenseType)
            {
                licCtrl.licInfoControl.ConditionValue = (licData._isUpgradeWithDays) ? string.Format("{0} days", licData._upgradeDays) : "1 Year";
            }
            else if (licData._LicMethod == LicensingMethod.eExpiredType)
            {
                licCtrl.licInfoControl.ConditionValue = licData._expiredUntil.ToShortDateString();
            }
            else if (licData._LicMethod == LicensingMethod.eTrialType)
            {
                licCtrl.licInfoControl.ConditionValue = licData._allowedTimes.ToString();
            }
            else if (licData._LicMethod == LicensingMethod.eDemoType)
            {
                licCtrl.licInfoControl.ConditionValue = string.Format("{0} days", licData._upgradeDays);
            }

            licCtrl.licInfoControl.PackLevel = licData._LicenseLevel;
            // With the category-module pack the two option flags are not set, so they keep
            // whatever licCtrl held before.
            if (licData._LicenseLevel != LicensePack.CategoryModule)
            {
                licCtrl.licInfoControl.ExtraAxisOption = licData.IsFunctionEnabled(eFunctionCategory.eExtraAxis);
                licCtrl.licInfoControl.KinematicsSetup = licData.IsFunctionEnabled(eFunctionCategory.eKinematicsAnalysis);
            }
            // The effective date comes from the system object, not from the licence data.
            licCtrl.licInfoControl.EffectiveTime = sys._sysLicActivatedFrom.ToShortDateString();
        }

        /// <summary>
        /// Keeps the two radio buttons opposite and enables only the chosen input. The two handlers
        /// set each other, and the loop ends because a RadioButton raises CheckedChanged only on a
        /// real change. Checking paste clears import, and import's handler then sets paste to true,
        /// which it already is, so no event fires, and swaps which controls are enabled.
        /// </summary>
        private void rb_importLic_CheckedChanged(object sender, EventArgs e)
        {
            rb_pasteLic.Checked = !rb_importLic.Checked;
            rtb_LicText.Enabled = !rb_importLic.Checked;
            btn_pasteTxt.Enabled = !rb_importLic.Checked;
            tb_licFullPath.Enabled = rb_importLic.Checked;
            btn_importLic.Enabled = rb_importLic.Checked;
        }

        private void rb_pasteLic_CheckedChanged(object sender, EventArgs e)
        {
            // Only flips the import button; all enabling is done in that button's handler.
            rb_importLic.Checked = !rb_pasteLic.Checked;
        }
    }
}
