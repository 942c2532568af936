using System;
using System.Windows.Forms;

namespace LicenseModelLib.UserControls
{
    /// <summary>
    /// First step of the licence request: the customer, contact, probe, machine, controller and
    /// order data, with the package and options asked for. UserRegisterForm reads it into the
    /// request; the Next button waits until the company, the contact's name and e-mail and the
    /// package are given.
    /// </summary>
    public partial class CustomerInfoControl : UserControl
    {
        public eventTrigger eventTriggerUI = null;

        public CustomerInfoControl()
        {
            InitializeComponent();
            InitialResourceString();
        }

        protected void InitialResourceString()
        {
            lbl_customer.Text = GlobalResource.StringRes.PCD_CUSTOMER_INFORMATION;
            lbl_company.Text = GlobalResource.StringRes.PCD_COMPANY + ":";
            lbl_customerNo.Text = GlobalResource.StringRes.PCD_CUSTOMER_NUMBER + ":";
            lbl_addr1.Text = GlobalResource.StringRes.PCD_ADDRESS + ":";
            lbl_addr2.Text = GlobalResource.StringRes.PCD_ADDRESS + ":";
            lbl_city.Text = GlobalResource.StringRes.PCD_CITY + ":";
            lbl_postcode.Text = GlobalResource.StringRes.PCD_POST_CODE + ":";
            lbl_country.Text = GlobalResource.StringRes.PCD_COUNTRY + ":";
            lbl_tel.Text = GlobalResource.StringRes.PCD_TEL + ":";
            lbl_fax.Text = GlobalResource.StringRes.PCD_FAX + ":";
            lbl_contact.Text = GlobalResource.StringRes.PCD_CONTACT_PERSON;
            lbl_firstName.Text = GlobalResource.StringRes.PCD_FIRST_NAME + ":";
            lbl_lastName.Text = GlobalResource.StringRes.PCD_LAST_NAME + ":";
            lbl_dept.Text = GlobalResource.StringRes.PCD_DEPARTMENT + ":";
            lbl_email.Text = GlobalResource.StringRes.PCD_EMAIL + ":";
            lbl_probe.Text = GlobalResource.StringRes.PCD_PROBE_INFORMATION;
            lbl_probeManufacturer.Text = GlobalResource.StringRes.PCD_PROBE_MANUFACTURER + ":";
            lbl_probeModel.Text = GlobalResource.StringRes.PCD_PROBE_MODEL + ":";
            lbl_probeSerial.Text = GlobalResource.StringRes.PCD_PROBE_SERIAL_NUMBER + ":";
            lbl_machine.Text = GlobalResource.StringRes.PCD_MACHINE_INFORMATION;
            lbl_machineManufacturer.Text = GlobalResource.StringRes.PCD_MACHINE_MANUFACTURER + ":";
            lbl_machineModel.Text = GlobalResource.StringRes.PCD_MACHINE_MODEL + ":";
            lbl_numAxis.Text = GlobalResource.StringRes.PCD_NUMBER_OF_AXIS + ":";
            lbl_controller.Text = GlobalResource.StringRes.PCD_CONTROLLER_INFORMATION;
            lbl_controllerManufacturer.Text = GlobalResource.StringRes.PCD_CONTROLLER_MANUFACTURER + ":";
            lbl_controllerModel.Text = GlobalResource.StringRes.PCD_CONTROLLER_MODEL + ":";
            lbl_order.Text = GlobalResource.StringRes.PCD_ORDER_INFORMATION;
            lbl_orderNo.Text = GlobalResource.StringRes.PCD_ORDER_NUMBER + ":";
            lbl_orderType.Text = GlobalResource.StringRes.PCD_ORDER_TYPE + ":";
            lbl_package.Text = GlobalResource.StringRes.PCD_NC_GAGE_PACKAGE + ":";
            lbl_5axisOption.Text = GlobalResource.StringRes.PCD_FILVE_AXIS_OPTION + ":";
            lbl_kinematics.Text = GlobalResource.StringRes.PCD_KINEMATIC_SETUP + ":";
            // The items follow the packs of LicenseLevel below.
            cb_package.Items.Add(GlobalResource.StringRes.OPT_LIC_POWER_BASIC);
            cb_package.Items.Add(GlobalResource.StringRes.OPT_LIC_POWER_ADVANCED);
            cb_package.Items.Add(GlobalResource.StringRes.OPT_LIC_CATEGORY_MODULE);
            cb_numAxis.SelectedIndex = 0;
        }

        #region Property
        public string Customer_Company { get { return tb_company.Text; } }
        public string Customer_No { get { return tb_customerNo.Text; } }
        public string Customer_Addr1 { get { return tb_addr1.Text; } }
        public string Customer_Addr2 { get { return tb_addr2.Text; } }
        public string Customer_City { get { return tb_city.Text; } }
        public string Customer_Postcode { get { return tb_postcode.Text; } }
        public string Customer_Country { get { return tb_country.Text; } }
        public string Customer_Tel { get { return tb_tel.Text; } }
        public string Customer_Fax { get { return tb_fax.Text; } }

        public string Contact_FirstName { get { return tb_firstName.Text; } }
        public string Contact_LastName { get { return tb_lastName.Text; } }
        public string Contact_Dept { get { return tb_dept.Text; } }
        public string Contact_Email { get { return tb_email.Text; } }

        public string Probe_Manufacturer { get { return tb_probeManufacturer.Text; } }
        public string Probe_Model { get { return tb_probeModel.Text; } }
        public string Probe_SerialNumber { get { return tb_probeSerial.Text; } }

        public string Machine_Manufacturer { get { return tb_machineManufacturer.Text; } }
        public string Machine_Model { get { return tb_machineModel.Text; } }
        public string Machine_NumAxis { get { return cb_numAxis.Text; } }
        public string Controller_Manufacturer { get { return tb_controllerManufacturer.Text; } }
        public string Controller_Model { get { return tb_controllerModel.Text; } }

        public string Order_Number { get { return tb_orderNo.Text; } }
        public string Order_Type { get { return tb_orderType.Text; } }

        public LicensePack LicenseLevel
        {
            get
            {
                switch (cb_package.SelectedIndex)
                {
                    case 0:
                        return LicensePack.BasicPack;
                    case 1:
                        return LicensePack.AdvancedPack;
                    case 2:
                        return LicensePack.CategoryModule;
                    default:
                        return LicensePack.None;
                }
            }
        }

        public bool Enable5AxisOption { get { return chk_5axisOption.Checked; } }
        public bool EnableKinematics { get { return chk_kinematics.Checked; } }
        #endregion

        #region Events
        private void cb_package_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The category module takes the 5-axis option as kinematics setup only and has no
            // kinematics option of its own.
            chk_kinematics.Enabled = LicenseLevel != LicensePack.CategoryModule;
            RequiredInfo_Changed(sender, e);
        }

        private void RequiredInfo_Changed(object sender, EventArgs e)
        {
            bool bOkay = tb_company.Text.Trim().Length > 0 && tb_firstName.Text.Trim().Length > 0
                && tb_lastName.Text.Trim().Length > 0 && tb_email.Text.Trim().Length > 0
                && LicenseLevel != LicensePack.None;
            if (eventTriggerUI != null)
                eventTriggerUI(bOkay);
        }
        #endregion
    }
}
